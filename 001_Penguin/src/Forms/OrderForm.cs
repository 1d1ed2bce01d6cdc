/*
 * Provides the base order window, which has a themed 22-pixel caption control docked at the top
 * and keeps its own position, size and activation state. The constructor builds the caption and
 * reads the saved in-front setting. The form's own event handlers then pass activation to the
 * caption, and record the restore location and the detached size and location as the window moves
 * or resizes. A static counter and a static active-form reference are shared by all order forms.
 * Update reapplies a saved FormInfo once the caption child exists.
 */
using Penguin.Controls;
using Penguin.Dialogs;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public class OrderForm : MasterDialog
    {
        /// <summary>
        /// Goes up in OnShown, which only counts outside design time, and goes down in OnClosed.
        /// </summary>
        static public int CountOrderForm;

        protected Controls.MDIDialogResizable mdidlg;

        /// <summary>
        /// Static reference shared by every order form. The constructor only fills it when it is
        /// still null.
        /// </summary>
        static private OrderForm formactiving;
        private bool _isTopMost; // window always stays on top of others
        /// <summary>
        /// Restore location. It is written only in the normal window state after OnShown, so
        /// maximized or minimized positions never replace it.
        /// </summary>
        private Point m_pLocation;
        /// <summary>
        /// Last size that was not minimized. Maximized sizes are still recorded here.
        /// </summary>
        protected Size szNormalSize;
        private bool initialized; // flag indicate whether the ordering tab is full initialize
        protected string formId;
        private System.ComponentModel.IContainer components;

        public string FormId
        {
            get
            {
                return formId;
            }
        }

        static public OrderForm FormActiving
        {
            get
            {
                return OrderForm.formactiving;
            }
            set
            {
                OrderForm.formactiving = value;
            }
        }
        public Point PLocation
        {
            get
            {
                return m_pLocation;
            }
            set
            {
                m_pLocation = value;
            }
        }

        /// <summary>
        /// Hides the base Attached. Detaching snapshots the current size and location into the
        /// ShowDialog fields, so a later detached display reuses them.
        /// </summary>
        new public bool Attached
        {
            get
            {
                return this._isAttached;
            }
            set
            {
                this._isAttached = value;
                if (!this._isAttached)
                {
                    this.DetachedSizeForShowDialog = base.Size;
                    this.LocationForShowDialog = base.Location;
                }
            }
        }

        public bool IsTopMost
        {
            get
            {
                return this._isTopMost;
            }
            set
            {
                this._isTopMost = value;
            }
        }

        public OrderForm()
        {
            // User painting with double buffering and redraw on resize keeps the divider line from
            // OnPaintBackground correct while the window is resized.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            // New order forms start attached. Update or the Attached setter change this later.
            this._isAttached = true;
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                // The saved "order windows in front" choice (AppSetting.TopMostSetting, read by
                // ForeGroundSetting): 1 keeps them in front.
                this._isTopMost = AppCode.Data.Setting.ForeGroundSetting.Instance().OrderScreenCrossOrder == 1;
            }

            this.mdidlg = new Controls.MDIDialogResizable();
            this.mdidlg.IsSettingButtonVisibile = true;
            this.mdidlg.ApplyLanguage(this._culInfo);
            this.mdidlg.ApplyTheme(this._theme);
            // The 22-pixel height also sets the y offset of the divider line drawn in
            // OnPaintBackground.
            this.mdidlg.Height = 22;
            this.mdidlg.Dock = DockStyle.Top;
            this.mdidlg.Location = new Point(0, 0);
            this.mdidlg.DoubleBuffered(true);

            this.BackColor = AppCode.ThemeStore.GetInstance().BackColor;
            this.Controls.Add(this.mdidlg);
            // The first order form built becomes FormActiving. A later one only deactivates the
            // current active form's caption and leaves the static reference unchanged.
            if (OrderForm.formactiving == null)
            {
                OrderForm.formactiving = this;
            }
            else
            {
                OrderForm.formactiving.Actived = false;
            }
            this.Activated += new EventHandler(this.OrderForm_Activated);
            this.Deactivate += new EventHandler(this.OrderForm_Deactivate);
            this.VisibleChanged += new EventHandler(this.OrderForm_VisibleChanged);
            this.initialized = false;
        }

        /// <summary>
        /// Runs on both show and hide, and each time puts the workspace parent in front and
        /// activates it.
        /// </summary>
        private void OrderForm_VisibleChanged(object sender, EventArgs e)
        {
            AppCode.Data.Workspace.Parent.BringToFront();
            AppCode.Data.Workspace.Parent.Activate();
        }

        protected override void OnShown(EventArgs e)
        {
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                // All of this is skipped in the designer, so there the Shown event is not raised,
                // nothing is counted and initialized stays false.
                base.OnShown(e);
                OrderForm.CountOrderForm++;
                this.initialized = true;
                this.m_pLocation = base.Location;
                if (this is AppCode.Interface.IQuickOrder)
                {
                    // Quick-order forms take their detached size and location from their first
                    // shown bounds.
                    this.DetachedSizeForShowDialog = base.Size;
                    this.LocationForShowDialog = base.Location;
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (base.Owner != null)
            {
                base.Owner.Focus();
            }
            OrderForm.CountOrderForm--;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Before OnShown sets initialized, moves made during setup do not overwrite
            // m_pLocation.
            if (this.WindowState == FormWindowState.Normal && this.initialized)
            {
                this.m_pLocation = base.Location;
            }
            if (this.WindowState == FormWindowState.Normal && this is AppCode.Interface.IQuickOrder)
            {
                this.LocationForShowDialog = base.Location;
            }
        }

        private void OrderForm_Deactivate(object sender, EventArgs e)
        {
            // _active always follows real focus so the painted divider shows the correct color.
            // _preventActivation only stops the caption from being updated.
            this._active = false;
            if (this._preventActivation)
            {
                return;
            }
            this.Actived = false;
        }

        private void OrderForm_Activated(object sender, EventArgs e)
        {
            this._active = true;
            if (this._preventActivation)
            {
                return;
            }
            this.Actived = true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.WindowState != FormWindowState.Minimized)
            {
                this.szNormalSize = new Size(this.Width, this.Height);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // For example, with the caption 22 high and ClientRectangle at (0,0), the line runs
            // from (0,22) to (caption width,22). That is in ActiveFrameColor while the form has
            // focus and in InactiveFrameColor otherwise.
            SolidBrush solidBrush = new SolidBrush(AppCode.ThemeStore.GetInstance().InactiveFrameColor);
            if (this._active)
            {
                solidBrush = new SolidBrush(AppCode.ThemeStore.GetInstance().ActiveFrameColor);
            }
            Graphics graphics = e.Graphics;
            Rectangle clientRectangle = base.ClientRectangle;
            graphics.DrawLine(new Pen(solidBrush, 1f), clientRectangle.X, clientRectangle.Y + this.mdidlg.Height, clientRectangle.X + this.mdidlg.Width, clientRectangle.Y + this.mdidlg.Height);
        }

        /// <summary>
        /// Only a setter is overridden. The value goes to the first MDIDialogResizable child, which
        /// is normally mdidlg, and the loop stops there.
        /// </summary>
        public override bool Actived
        {
            set
            {
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i] is Controls.MDIDialogResizable)
                    {
                        (this.Controls[i] as Controls.MDIDialogResizable).Actived = value;
                        return;
                    }
                }

            }
        }


        /// <summary>
        /// Reapplies a saved window state. If no caption child is found, nothing changes, not even
        /// FormState.
        /// </summary>
        public void Update(AppCode.Data.Workspace.FormInfo fInfo)
        {
            Controls.MDIDialogResizable mdiOrder = null;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is Controls.MDIDialogResizable)
                {
                    mdiOrder = this.Controls[i] as Controls.MDIDialogResizable;
                    break;
                }
            }
            if (mdiOrder == null)
            {

                return;
            }
            else
            {

                this.VisibleState = fInfo._visibleState;
                // Setting the field directly skips the Attached setter, so the detached size and
                // location are not captured again here.
                this._isAttached = fInfo._attached;
                mdiOrder.UpdateTopMost(fInfo._topmost);
                // Records the current location before the caption applies the attached state.
                this.m_pLocation = this.Location;
                mdiOrder.UpdateAttached(fInfo._attached);
                this.FormState = Penguin.Forms.FormState.Open;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the component container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
