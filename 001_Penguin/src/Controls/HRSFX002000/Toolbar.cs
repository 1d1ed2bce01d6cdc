/*
 * Shows a row of application buttons split into two groups by one movable separator, and lets the
 * user reorder buttons and the separator by drag and drop. The button slot list, the parallel
 * width list and the shared shortcut display setting list are kept in matching order: every move
 * is applied to all three at the same indices, and then the layout is rebuilt.
 * RecoverButtonsFollowSetting rebuilds the order and visibility from that setting. Button drags
 * start after a press of about one second, via a timer. Separator drags start with a press on the
 * separator line. A 100 ms timer watches whether the cursor leaves the control during a drag and
 * restarts the drag when it comes back.
 */
using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Forms;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.Controls.DragDropLib;

namespace Penguin.Controls.HRSFX002000
{
    /// <summary>
    /// Toolbar control. The order of its buttons is both the display order and the order stored in
    /// the shortcut display setting.
    /// </summary>
    public class Toolbar : ControlBase
    {
        /// <summary>
        /// Slots in display order: one null entry marks the separator, and every other entry is a
        /// PButton. Index i here matches index i in sizes and, for the displayed slots, in
        /// LstShortcutDisplaySetting.
        /// </summary>
        private ArrayList btnTools;
        private const int ALPHA = 50;
        /// <summary>
        /// X coordinate of the separator line, set by RearrangeToolbar. It is read by OnPaint, by
        /// the separator hit test and by the drag-image slice in GetControlBitmap.
        /// </summary>
        private int leftLine;
        /// <summary>
        /// Culture passed to the last ApplyLanguage call. It stays null until then, so earlier
        /// resource lookups use the current UI culture.
        /// </summary>
        private System.Globalization.CultureInfo cul;
        private Color line1;
        private Color line2;
        private bool _enableTooltip;
        /// <summary>
        /// Image set by the theme. Only its height is used: it shortens the painted separator
        /// lines.
        /// </summary>
        private Image imageShadown;
        private const int HEIGHT = 49;
        /// <summary>
        /// Slot widths, parallel to btnTools. Entry 4 (5 px wide) starts as the separator's slot
        /// and moves with it. A button is drawn 8 or 9 px narrower than its slot, depending on
        /// ThemeStore.cbd.
        /// </summary>
        private ArrayList sizes = new ArrayList() { new Size(80, 25), new Size(80, 25), new Size(107, 25), new Size(92, 25), new Size(5, 25), new Size(108, 25), new Size(98, 25), new Size(84, 25), new Size(93, 25), new Size(120, 25), new Size(104, 25), new Size(119, 25), new Size(121, 25) };
        private Bitmap dragImage;
        /// <summary>
        /// One-shot long-press timer, created on a child MouseDown and discarded on its first tick.
        /// </summary>
        private System.Windows.Forms.Timer tmDrag;
        /// <summary>
        /// Screen position of the last child MouseDown. OnMouseDown consumes it and resets it to
        /// null.
        /// </summary>
        private Point? ptMouseDown;
        /// <summary>
        /// 100 ms poll that runs during a drag to notice the cursor leaving and re-entering the
        /// toolbar.
        /// </summary>
        private System.Windows.Forms.Timer dragChartTimer = null;
        /// <summary>
        /// True once the poll has seen the cursor outside the toolbar with the left button still
        /// held.
        /// </summary>
        private bool isDragLeave = false;
        /// <summary>
        /// Object handed to DoDragDrop. For a separator drag it is a new, unnamed PButton, so
        /// DragDrop detects that case through dragItemIndex instead.
        /// </summary>
        private PButton dragControl = null;
        /// <summary>
        /// Number of slots, including the separator. InitControls resets it from the toolbar image
        /// count.
        /// </summary>
        private int maxControls = 11;
        /// <summary>
        /// Slot index being dragged, or -1 when no drag is in progress. It is reset at the end of
        /// DragDrop.
        /// </summary>
        private int dragItemIndex = -1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip ttToolBar;
        private ContextMenuStrip quickOrderContextMenu;
        private ToolStripMenuItem quickOrderLargeMenuItem;
        private ToolStripMenuItem quickOrderStdMenuItem;
        private ToolStripMenuItem quickOrderHorMenuItem;
        /// <summary>
        /// Construction order matters. The designer components must exist before InitControls
        /// writes the menu texts. The buttons must be built and laid out before their MouseDown
        /// handlers are hooked. The saved order is applied last.
        /// </summary>
        public Toolbar()
        {
            this.InitializeComponent();
            this.InitControls(false);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            if (this.HasChildren)
            {
                // Hooks the long-press handler on every child present now. Later layouts reuse the
                // same button objects, so the handlers stay attached.
                AddOnMouseClickHandlerRecursive(this.Controls);
            }
            this.MouseDown += Toolbar_MouseDown;
            // Applies the saved order and visibility from the shortcut display setting, then lays
            // the buttons out again.
            RecoverButtonsFollowSetting();
        }

        /// <summary>
        /// Starts a separator drag when the press lands in a 6 px band centred on leftLine. With
        /// the default order, pb_0 to pb_3 visible and cbd not 2, leftLine is 329, so the band
        /// covers x = 326 to 331.
        /// </summary>
        private void Toolbar_MouseDown(object sender, MouseEventArgs e)
        {
            Rectangle divLine = new Rectangle(leftLine - 3, 0, 6, this.ClientRectangle.Height);
            if (divLine.Contains(new Point(e.X, e.Y)))
            {
                // The separator's slot is the first null entry. Its index is kept for DragDrop to
                // compare against.
                for (int i = 0; i < btnTools.Count; i++)
                {
                    if (btnTools[i] == null)
                    {
                        dragItemIndex = i;
                        break;
                    }
                }

                if (dragItemIndex >= 0)
                {
                    // A new poll timer is created for each drag and stopped again by
                    // DestroyDragTimer.
                    dragChartTimer = new System.Windows.Forms.Timer();
                    dragChartTimer.Interval = 100;
                    dragChartTimer.Tick += dragChartTimer_Tick;
                    dragChartTimer.Enabled = true;

                    // The drag image is only the 5 px wide strip around the separator line, not
                    // the whole toolbar.
                    dragImage = GetControlBitmap();
                    dragControl = new PButton();

                    // Builds the shell drag image on the workspace's parent control's thread, then
                    // starts the modal DoDragDrop with the placeholder button.
                    Workspace.Parent.Invoke(new MethodInvoker(() =>
                    {
                        Penguin.Controls.DragDropLib.DataObject dataObj = new Penguin.Controls.DragDropLib.DataObject();
                        ShDragImage shDragImage = new ShDragImage();
                        shDragImage.sizeDragImage = new Win32Size { cx = dragImage.Width, cy = dragImage.Height };
                        var absolutePt = new Point(e.X, e.Y);
                        var cursorpos = new Win32Point { x = absolutePt.X, y = absolutePt.Y };
                        shDragImage.hbmpDragImage = dragImage.GetHbitmap();
                        // Magenta pixels in the bitmap are treated as transparent by the shell
                        // drag image.
                        shDragImage.crColorKey = Color.Magenta.ToArgb();
                        var helper = (IDragSourceHelper)new DragDropHelper();
                        helper.InitializeFromBitmap(ref shDragImage, dataObj);
                        this.DoDragDrop(dragControl, DragDropEffects.Move);
                    }));
                }
            }
        }

        /// <summary>
        /// Draws the whole toolbar into a temporary bitmap, then copies a 5 px wide, full-height
        /// column starting at leftLine - 1. The full bitmap is disposed of in the finally block.
        /// The returned strip belongs to the caller.
        /// </summary>
        private Bitmap GetControlBitmap()
        {
            var bmp = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
            try
            {
                this.DrawToBitmap(bmp, this.ClientRectangle);
                var zoomBmp = new Bitmap(5, this.ClientRectangle.Height);
                using (var zoomGraphics = Graphics.FromImage(zoomBmp))
                {
                    // Copies the source rectangle (leftLine - 1, 0, 5, height) into the new bitmap
                    // at its origin.
                    zoomGraphics.DrawImage(bmp, 0, 0, new Rectangle(leftLine - 1, 0, 5, this.ClientRectangle.Height), GraphicsUnit.Pixel);
                }
                return zoomBmp;
            }
            finally
            {
                bmp?.Dispose();
            }
        }

        /// <summary>
        /// Enables dropping and hooks the drag handlers once the control loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.AllowDrop = true;
            this.DragOver += toolbar_DragOver;
            this.DragDrop += toolbar_DragDrop;
            this.DragEnter += toolbar_DragEnter;
            this.DragLeave += toolbar_DragLeave;
        }

        /// <summary>
        /// Rebuilds slot order from LstShortcutDisplaySetting. Entry i of the setting decides which
        /// button sits in slot i, and that button becomes visible. Buttons not named in the setting
        /// stay hidden in the slots after it. An entry that matches no button leaves slot i as it
        /// is.
        /// </summary>
        public void RecoverButtonsFollowSetting()
        {
            // All buttons start hidden. Only those placed by the loop below are shown again.
            for (int i = 0; i < btnTools.Count; i++)
            {
                if (btnTools[i] != null)
                {
                    ((PButton)btnTools[i]).Visible = false;
                }
            }

            // Walks the setting in order and swaps the matching slot into position i, moving its
            // width along with it.
            for (int i = 0; i < ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Count; i++)
            {
                // don't swap separator
                if (ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting[i].ToString() != ShortcutSetting.ToolbarItem11.ToString())
                {
                    // Matches the setting string against the button's Tag ("TOOLBAR_k").
                    for (int j = 0; j < btnTools.Count; j++)
                    {
                        if (btnTools[j] != null && ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting[i].ToString() == ((PButton)btnTools[j]).Tag.ToString())
                        {
                            PButton temp = btnTools[j] as PButton;
                            Size sizeTem = (Size)sizes[j];

                            // This is a swap, not an insert, so the button that was in slot i
                            // moves to the vacated slot j.
                            btnTools[j] = btnTools[i];
                            sizes[j] = sizes[i];

                            btnTools[i] = temp;
                            sizes[i] = sizeTem;
                            ((PButton)btnTools[i]).Visible = true;
                            break;
                        }
                    }
                }
                else
                {
                    // The separator entry in the setting pulls the null slot to position i.
                    for (int j = 0; j < btnTools.Count; j++)
                    {
                        if (btnTools[j] == null)
                        {
                            Console.WriteLine("");
                            PButton temp = btnTools[j] as PButton;
                            Size sizeTem = (Size)sizes[j];

                            btnTools[j] = btnTools[i];
                            sizes[j] = sizes[i];

                            btnTools[i] = temp;
                            sizes[i] = sizeTem;
                            break;
                        }
                    }

                }
            }
            // Positions only the visible buttons and recomputes leftLine.
            RearrangeToolbar();
        }

        /// <summary>
        /// Lets the shell drag-image helper remove its image. A failure of the helper is ignored
        /// because it only affects drawing.
        /// </summary>
        private void toolbar_DragLeave(object sender, EventArgs e)
        {
            try
            {
                ((IDropTargetHelper)new DragDropHelper()).DragLeave();
            }
            catch { }
        }

        /// <summary>
        /// Accepts any drag as a move and tells the shell drag-image helper that the drag entered
        /// this window. Helper failures are ignored.
        /// </summary>
        private void toolbar_DragEnter(object sender, DragEventArgs e)
        {
            var absoulutePt = this.PointToClient(new Point(e.X, e.Y));
            e.Effect = DragDropEffects.Move;
            var clientpt = this.PointToClient(absoulutePt);
            var cursorpos = new Win32Point { x = clientpt.X, y = clientpt.Y };
            try
            {
                ((IDropTargetHelper)new DragDropHelper()).DragEnter(this.Handle, (System.Windows.Forms.DataObject)e.Data, ref cursorpos, (int)e.Effect);
            }
            catch { }
        }

        /// <summary>
        /// Keeps the shell drag image following the cursor, in client coordinates. Helper failures
        /// are ignored.
        /// </summary>
        private void toolbar_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            var absolutePt = this.PointToClient(Cursor.Position);
            var cursorpos = new Win32Point { x = absolutePt.X, y = absolutePt.Y };

            try
            {
                ((IDropTargetHelper)new DragDropHelper()).DragOver(ref cursorpos, (int)e.Effect);
            }
            catch { }
        }

        /// <summary>
        /// Applies a drop in one of three ways: moving the separator, moving a button onto another
        /// button, or moving a button across the separator. Each applies the same RemoveAt/Insert
        /// to btnTools, sizes and the setting list so they stay aligned.
        /// </summary>
        private void toolbar_DragDrop(object sender, DragEventArgs e)
        {
            // Clears the drag state first, so the poll timer can no longer restart the drag.
            dragImage = null;
            dragControl = null;
            isDragLeave = false;
            e.Effect = DragDropEffects.None;
            Point clientpt = this.PointToClient(new Point(e.X, e.Y));
            var cursorpos = new Win32Point { x = clientpt.X, y = clientpt.Y };
            // The shell's drag-image helper only draws; as in DragEnter/DragOver/DragLeave, a
            // failure of it (no shell, as under Mono) does not stop the drop.
            try
            {
                ((IDropTargetHelper)new DragDropHelper()).Drop((System.Windows.Forms.DataObject)e.Data, ref cursorpos, (int)e.Effect);
            }
            catch { }

            // Separator drag: the dragged slot index still points at the null entry.
            if (dragItemIndex >= 0 && btnTools[dragItemIndex] == null)
            {
                int start = dragItemIndex;
                int end = -1;
                // The drop target is the first button whose bounds contain the drop point.
                for (var i = 0; i < btnTools.Count; i++)
                {
                    if (btnTools[i] != null)
                    {
                        if (((PButton)btnTools[i]).Bounds.Contains(this.PointToClient(new Point(e.X, e.Y))))
                        {
                            end = i;
                            break;
                        }
                    }
                }

                // A hidden button keeps its old bounds, so only a visible one counts as a drop
                // target. A drop on the separator's own slot changes nothing, nor does one while
                // the separator's slot lies past the display setting list (the setting omits it).
                if (end >= 0 && ((PButton)btnTools[end]).Visible && start != end && start < ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Count)
                {
                    // Remove then insert. Dropped to the right, the separator lands after the
                    // target; dropped to the left, it lands before the target. With
                    // [A,B,C,D,sep,E,F], a drop on F (end 6) gives [A,B,C,D,E,F,sep], and a drop
                    // on B (end 1) gives [A,sep,B,C,D,E,F].
                    Size sizeTem = (Size)sizes[start];
                    btnTools.RemoveAt(start);
                    btnTools.Insert(end, null);

                    sizes.RemoveAt(start);
                    sizes.Insert(end, sizeTem);

                    // Moves the same entry in the shared setting list, so a later
                    // RecoverButtonsFollowSetting rebuilds this order.
                    var buttonNotUse = ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting[start].ToString();
                    ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.RemoveAt(start);
                    ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Insert(end, buttonNotUse);

                    RearrangeToolbar();
                }
            }
            else if (e.Data.GetData(typeof(PButton)) != null)
            {
                var control = (PButton)e.Data.GetData(typeof(PButton));
                if (control != null)
                {
                    int start = -1;
                    int end = -1;

                    // end is the first button under the drop point. start is the first slot whose
                    // button has the dragged control's Name.
                    for (var i = 0; i < btnTools.Count; i++)
                    {
                        if (btnTools[i] != null)
                        {
                            if (((PButton)btnTools[i]).Bounds.Contains(this.PointToClient(new Point(e.X, e.Y))) && end < 0)
                            {
                                end = i;
                            }
                            if (control.Name == ((PButton)btnTools[i]).Name && start < 0)
                            {
                                start = i;
                            }
                        }
                    }

                    //swap item
                    if (end >= 0)
                    {
                        // Dropping on itself or on a hidden button changes nothing.
                        if (start >= 0 && start != end)
                        {
                            PButton temp = (PButton)btnTools[end];
                            if (temp != null && temp.Visible)
                            {
                                // The same remove-then-insert as the separator move. The dragged
                                // button ends up after a target to its right and before a target
                                // to its left.
                                Size sizeTem = (Size)sizes[start];
                                btnTools.RemoveAt(start);
                                btnTools.Insert(end, control);

                                sizes.RemoveAt(start);
                                sizes.Insert(end, sizeTem);

                                var buttonNotUse = ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting[start].ToString();
                                ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.RemoveAt(start);
                                ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Insert(end, buttonNotUse);
                                RearrangeToolbar();
                            }
                        }
                    }
                    else
                    {
                        //move item to another group
                        Rectangle divLine = new Rectangle(leftLine - 3, 0, 6, this.ClientRectangle.Height);
                        // Dropping on the separator band moves the button to the separator's
                        // index. After the remove and insert, the button sits just across the
                        // separator: with [A,B,C,D,sep,E,F], dragging B gives [A,C,D,sep,B,E,F],
                        // and dragging F gives [A,B,C,D,F,sep,E].
                        if (divLine.Contains(clientpt))
                        {
                            for (int i = 0; i < btnTools.Count; i++)
                            {
                                if (btnTools[i] == null)
                                {
                                    end = i;
                                    break;
                                }
                            }

                            if (end >= 0)
                            {
                                Size sizeTem = (Size)sizes[start];
                                btnTools.RemoveAt(start);
                                btnTools.Insert(end, control);

                                sizes.RemoveAt(start);
                                sizes.Insert(end, sizeTem);

                                var buttonNotUse = ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting[start].ToString();
                                ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.RemoveAt(start);
                                ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Insert(end, buttonNotUse);

                                RearrangeToolbar();
                            }
                        }
                    }
                }
            }
            // Ends the drag whatever the outcome, so the next press starts fresh.
            dragItemIndex = -1;
            DestroyDragTimer();
        }

        #region OnMouseDown CustomizeToolbar
        //addon onmouseclick event handler, this is the double checking control sending message to control DoDragDrop method.
        private void AddOnMouseClickHandlerRecursive(System.Windows.Forms.Control.ControlCollection controls)
        {
            // Recurses so that nested children of buttons also start the long-press timer.
            foreach (Control control in controls)
            {
                control.MouseDown += this.Control_MouseDown;
                if (control.HasChildren)
                {
                    AddOnMouseClickHandlerRecursive(control.Controls);
                }
            }
        }

        /// <summary>
        /// Records where the press happened and starts a one-second timer. A press in progress does
        /// not restart it.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            ptMouseDown = Cursor.Position;
            if (tmDrag == null)
            {
                tmDrag = new System.Windows.Forms.Timer();
                tmDrag.Tick += TmDrag_Tick;
                tmDrag.Interval = 1000;
                tmDrag.Start();
            }
        }

        /// <summary>
        /// The timer fires once. It is discarded before anything else, so the next press can create
        /// a new one.
        /// </summary>
        private void TmDrag_Tick(object sender, EventArgs e)
        {
            if (tmDrag != null)
            {
                tmDrag.Tick -= TmDrag_Tick;
                tmDrag.Stop();
                tmDrag = null;
            }

            // Only a press still held after the interval becomes a drag. A shorter press stays a
            // normal click.
            if (Control.MouseButtons == MouseButtons.Left)
            {
                OnMouseDown();
            }
        }

        /// <summary>
        /// Starts a button drag from the recorded press point. It finds the slot under the point,
        /// renders that button as the drag image and runs DoDragDrop with the button itself as the
        /// data.
        /// </summary>
        public void OnMouseDown()
        {
            // The poll timer starts before the checks below.
            dragChartTimer = new System.Windows.Forms.Timer();
            dragChartTimer.Interval = 100;
            dragChartTimer.Tick += dragChartTimer_Tick;
            dragChartTimer.Enabled = true;

            Control control = null;
            if (ptMouseDown == null)
            {
                return;
            }
            // Compares the recorded screen point, converted to client coordinates, with each
            // button's bounds.
            for (var i = 0; i < btnTools.Count; i++)
            {
                if (btnTools[i] != null)
                {
                    if (((PButton)btnTools[i]).Bounds.Contains(this.PointToClient(ptMouseDown.Value)))
                    {
                        dragItemIndex = i;
                        break;
                    }
                }
            }
            // The press point is used only once.
            ptMouseDown = null;
            if (dragItemIndex >= 0)
            {
                control = (PButton)btnTools[dragItemIndex];
            }

            if (control == null)
            {
                return;
            }
            dragControl = (PButton)control;
            // The drag image is a full-size snapshot of the pressed button.
            dragImage = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(dragImage, new Rectangle(Point.Empty, dragImage.Size));

            Workspace.Parent.Invoke(new MethodInvoker(() =>
            {
                Penguin.Controls.DragDropLib.DataObject dataObj = new Penguin.Controls.DragDropLib.DataObject();
                ShDragImage shDragImage = new ShDragImage();
                shDragImage.sizeDragImage = new Win32Size { cx = dragImage.Width, cy = dragImage.Height };
                var absolutePt = this.PointToClient(Cursor.Position);
                var cursorpos = new Win32Point { x = absolutePt.X, y = absolutePt.Y };
                shDragImage.hbmpDragImage = dragImage.GetHbitmap();
                shDragImage.crColorKey = Color.Magenta.ToArgb();
                var helper = (IDragSourceHelper)new DragDropHelper();
                helper.InitializeFromBitmap(ref shDragImage, dataObj);
                this.DoDragDrop(control, DragDropEffects.Move);
            }));
        }
        #endregion

        /// <summary>
        /// Polls the cursor every 100 ms during a drag. Outside the toolbar with the button
        /// released, the drag is over. Outside with it held, the leave is recorded. Back inside
        /// with it held after a leave, DoDragDrop is started again with the stored image and
        /// control.
        /// </summary>
        private void dragChartTimer_Tick(object sender, EventArgs e)
        {
            // Checks the cursor against the client area in client coordinates.
            if (!this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
            {
                if (Control.MouseButtons != MouseButtons.Left)
                {
                    DestroyDragTimer();
                    isDragLeave = false;
                    return;
                }
                // Marks the leave so the drag is restarted on the next tick that finds the cursor
                // inside.
                isDragLeave = true;
            }
            else
            {
                if (dragImage != null && dragItemIndex >= 0 && Control.MouseButtons == MouseButtons.Left)
                {
                    // The leave flag is cleared before restarting, so re-entering starts only one
                    // new drag.
                    if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)) && isDragLeave)
                    {
                        isDragLeave = false;
                        Workspace.Parent.Invoke(new MethodInvoker(() =>
                        {
                            Penguin.Controls.DragDropLib.DataObject dataObj = new Penguin.Controls.DragDropLib.DataObject();
                            ShDragImage shDragImage = new ShDragImage();
                            shDragImage.sizeDragImage = new Win32Size { cx = dragImage.Width, cy = dragImage.Height };
                            shDragImage.hbmpDragImage = dragImage.GetHbitmap();
                            shDragImage.crColorKey = Color.Magenta.ToArgb();
                            var helper = (IDragSourceHelper)new DragDropHelper();
                            helper.InitializeFromBitmap(ref shDragImage, dataObj);
                            this.DoDragDrop(dragControl, DragDropEffects.Move);
                        }));
                    }
                }
                else if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)) && Control.MouseButtons != MouseButtons.Left)
                {
                    // Inside the toolbar with the button released, there is nothing left to track.
                    DestroyDragTimer();
                    isDragLeave = false;
                }
            }
        }

        /// <summary>
        /// Stops and unhooks the poll timer and drops the reference. Calling it when no timer
        /// exists does nothing.
        /// </summary>
        private void DestroyDragTimer()
        {
            if (dragChartTimer != null)
            {
                dragChartTimer.Stop();
                dragChartTimer.Tick -= dragChartTimer_Tick;
                dragChartTimer = null;
            }
        }

        /// <summary>
        /// Builds the slots: one per toolbar image plus the separator at index 4. Buttons are named
        /// pb_k and tagged TOOLBAR_k, where k skips the separator: slot 5 holds pb_4 and tag
        /// TOOLBAR_4. When reload is true, existing button objects are restyled instead of created.
        /// </summary>
        private void InitControls(bool reload)
        {
            // The extra slot is the separator.
            this.maxControls = AppCode.Define.Constant.toolbarImage.Count + 1;
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            // Menu texts come from the language resources, replacing the designer defaults.
            quickOrderLargeMenuItem.Text = rm.GetString("MENU_QUICK_ORDER_LARGE", cul);
            quickOrderStdMenuItem.Text = rm.GetString("MENU_QUICK_ORDER", cul);
            quickOrderHorMenuItem.Text = rm.GetString("MENU_QUICK_ORDER_HORIZONTAL", cul);

            if (!reload)
            {
                this.btnTools = new ArrayList();
            }

            for (int i = 0; i < maxControls; i++)
            {
                // The separator has no control. Its null entry is how every other method finds it.
                if (i == 4) // separator
                {
                    btnTools.Add(null);
                }
                else
                {
                    // Maps the slot index to the image and name index by skipping the separator:
                    // slot 4 is the separator, so slot 6 uses k = 5.
                    int k = i > 4 ? i - 1 : i;
                    PButton btn = null;
                    if (!reload)
                    {
                        btn = new PButton();
                        btn.Name = "pb_" + k.ToString();
                        btn.Tag = "TOOLBAR_" + k.ToString();
                        btn.Click += this.Toolbar_Click;
                        btn.MouseEnter += Toolbar_MouseEnter;
                        btnTools.Add(btn);
                    }
                    else
                    {
                        btn = (PButton)btnTools[i];
                    }
                    //add image
                    btn.BackColor = Color.Transparent;
                    btn.ImageTop = AppCode.Define.Constant.toolbarIconLeft;
                    btn.Margin = new Padding(0, 0, 0, 0);
                    btn.ImageLeft = AppCode.Define.Constant.toolbarImage[k];
                    btn.ImageLeftHover = AppCode.Define.Constant.toolbarImageHover[k];
                    btn.ImageLeftClick = AppCode.Define.Constant.toolbarImageClick[k];
                    if (ThemeStore.GetInstance().cbd == 2)
                    {
                        // Button height is the image height plus toolbarIconLeft on each side.
                        // Button width is the slot width minus 8 (cbd 2) or 9, which matches the
                        // steps RearrangeToolbar uses.
                        btn.Size = new Size(((Size)sizes[i]).Width - 8, AppCode.Define.Constant.toolbarButtonImage.Height + AppCode.Define.Constant.toolbarIconLeft * 2);

                    }
                    else
                    {
                        btn.Size = new Size(((Size)sizes[i]).Width - 9, AppCode.Define.Constant.toolbarButtonImage.Height + AppCode.Define.Constant.toolbarIconLeft * 2);
                    }
                    // Add Text
                    btn.TextLeft = AppCode.Define.Constant.toolbarLeftText;
                    btn.TextTop = AppCode.Define.Constant.toolbarWordsTop;
                }
            }
            RearrangeToolbar(); //reaarange toolbar buttons
        }

        /// <summary>
        /// Switching the tooltip off and on again resets its state whenever the pointer enters a
        /// button.
        /// </summary>
        private void Toolbar_MouseEnter(object sender, EventArgs e)
        {
            this.ttToolBar.Active = false;
            this.ttToolBar.Active = true;
        }

        /// <summary>
        /// Removes all child controls and adds back only the visible buttons, placed left to right
        /// at toolbarIconTop. Hidden buttons take no space. The separator adds a fixed 10 px
        /// whatever its entry in sizes.
        /// </summary>
        private void RearrangeToolbar()
        {
            this.Controls.Clear();
            // Layout runs left to right from x = 3. With the default order and control type (ThemeStore.cbd) not 2,
            // pb_0 sits at 3 and pb_1 at 3 + 80 - 9 = 74. The separator takes 10 px, and its line
            // is drawn 3 px into that gap.
            int left = 3;
            for (int i = 0; i < btnTools.Count; i++)
            {
                // leftLine records the separator's x position for painting, hit testing and the
                // drag-image slice.
                if (btnTools[i] == null)
                {
                    leftLine = left + 3;
                    left = left + 10;
                }
                else if (((PButton)btnTools[i]).Visible)
                {
                    ((PButton)btnTools[i]).Location = new Point(left, AppCode.Define.Constant.toolbarIconTop);
                    if (ThemeStore.GetInstance().cbd == 2)
                    {
                        left = left + ((Size)this.sizes[i]).Width - 8;
                    }
                    else
                    {
                        left = left + ((Size)this.sizes[i]).Width - 9;
                    }
                    // Only visible buttons become children, so hidden buttons are not drawn and
                    // cannot be clicked.
                    this.Controls.Add(btnTools[i] as PButton);
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// Runs a form action chosen by the button's Name, not its slot, so actions follow buttons
        /// when they are reordered. Names with no branch here, pb_5 and pb_6, do nothing.
        /// </summary>
        private void Toolbar_Click(object sender, EventArgs e)
        {
            if (((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                PButton item = (PButton)sender;
                Penguin.Forms.HRSFX002000 form = (Penguin.Forms.HRSFX002000)global::Penguin.AppCode.Data.Workspace.Parent;
                if (item.Name == "pb_0")
                {
                    form.OrderSell();
                }
                if (item.Name == "pb_1")
                {
                    form.OrderBuy();
                }
                if (item.Name == "pb_2")
                {
                    form.OpenQuickOrder(null, null);
                }
                if (item.Name.Equals("pb_3"))
                {
                    form.OpenOrderList();
                }
                if (item.Name == "pb_4")
                {
                    form.RatePanel();
                }
                if (item.Name == "pb_7")
                {
                    form.RateList();
                }
                if (item.Name == "pb_8")
                {
                    form.ChartAdd("", (ChartOtherSetting)null);
                }
                if (item.Name == "pb_9")
                {
                    form.OrderList();
                }
                if (item.Name == "pb_10")
                {
                    form.PositionList();
                }
                if (item.Name == "pb_11")
                {
                    form.MarginStatus();
                }
                if (item.Name == "pb_12")
                {
                    form.PositionSummary();
                }
            }
        }

        /// <summary>
        /// Sets each button's text from the resource keyed by its Tag, using a 12 px font of the
        /// same family. A missing resource gives an empty label.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            if (btnTools.Count == 0)
            {
                return;
            }
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            for (int i = 0; i < maxControls; i++)
            {
                if (btnTools[i] != null)
                {
                    string text = rm.GetString(((PButton)btnTools[i]).Tag.ToString(), info);
                    ((PButton)btnTools[i]).TextFont = new Font(((PButton)btnTools[i]).TextFont.FontFamily, 12, GraphicsUnit.Pixel);
                    ((PButton)btnTools[i]).Text = text == null ? "" : text;
                }
            }
            // Stored for the resource lookups in Tooltip and InitControls.
            cul = info;
        }

        /// <summary>
        /// Theme 0 uses the blue background with white text, and theme 1 the white background with
        /// black text. Any other value only sets the separator line colours and the stretch layout.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            line1 = AppCode.Define.Constant.toolBar_line_1;
            line2 = AppCode.Define.Constant.toolBar_line_2;
            if (theme == 0)
            {
                this.BackgroundImage = global::Penguin.Properties.Resources.pn_bg_blue;
                if (btnTools.Count > 0)
                {
                    for (int i = 0; i < maxControls; i++)
                    {
                        if (btnTools[i] != null)
                        {
                            ((PButton)btnTools[i]).ForeColor = Color.White;
                            ((PButton)btnTools[i]).TextColor = Color.White;
                        }
                    }
                }
                imageShadown = global::Penguin.Properties.Resources.shadown_blue;
            }
            if (theme == 1)
            {
                this.BackgroundImage = global::Penguin.Properties.Resources.pn_bg_white;
                if (btnTools.Count > 0)
                {
                    for (int i = 0; i < maxControls; i++)
                    {
                        if (btnTools[i] != null)
                        {
                            ((PButton)btnTools[i]).ForeColor = Color.Black;
                            ((PButton)btnTools[i]).TextColor = Color.Black;
                        }
                    }
                }
                imageShadown = global::Penguin.Properties.Resources.shadown_white;
            }
            // Stretches whichever background image is set.
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            base.ApplyTheme(theme);
        }

        /// <summary>
        /// Draws the separator and the top border only when the setting list contains the separator
        /// entry.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graph = e.Graphics;
            var r = this.ClientRectangle;
            if (ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Contains(ShortcutSetting.ToolbarItem11.ToString()))
            {
                if (imageShadown != null)
                {
                    // Two adjacent 1 px lines, at leftLine and leftLine + 1, run from y = 6 to
                    // just above the theme's image height. Before a theme sets imageShadown, they
                    // are skipped.
                    graph.DrawLine(new Pen(line1), leftLine, 6, leftLine, r.Height - imageShadown.Height + 1);
                    graph.DrawLine(new Pen(line2), leftLine + 1, 6, leftLine + 1, r.Height - imageShadown.Height + 1);
                }
                graph.DrawLine(new Pen(AppCode.Define.Constant.toolbar_border), 0, 0, r.Width, 0);
                graph.DrawLine(new Pen(AppCode.Define.Constant.toolBar_line_2), 0, 1, r.Width, 1);
            }
        }

        #region public method
        /// <summary>
        /// Sets or clears each button's tooltip from the TOOLBAR_k resource in the stored culture.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            _enableTooltip = enable;
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            for (int i = 0; i < maxControls; i++)
            {
                if (btnTools[i] != null)
                {
                    if (_enableTooltip)
                    {
                        string name = ((PButton)btnTools[i]).Name;
                        // Reads the digits after "pb_": for "pb_10", Substring(3, 2) gives "10".
                        int k = int.Parse(name.Substring(3, name.Length - 1 - 2));
                        this.ttToolBar.SetToolTip(btnTools[i] as PButton, rm.GetString("TOOLBAR" + "_" + k.ToString(), cul));
                    }
                    else
                    {
                        this.ttToolBar.SetToolTip(btnTools[i] as PButton, "");
                    }
                }
            }
            this.Refresh();
            base.Tooltip(enable);
        }
        #endregion

        /// <summary>
        /// Opens the quick order window variant that matches the clicked menu item's Name, passing
        /// this control's parent form as the MDI form.
        /// </summary>
        private void quickOrderMenuItem_Click(object sender, EventArgs e)
        {
            Penguin.Forms.HRSFX002000 form = (Penguin.Forms.HRSFX002000)global::Penguin.AppCode.Data.Workspace.Parent;
            var item = (ToolStripMenuItem)sender;

            if (item != null)
            {
                if (item.Name.Equals(quickOrderLargeMenuItem.Name))
                {
                    form.QuickOrder_Large(null, (MDIForm)this.ParentForm);
                }
                else if (item.Name.Equals(quickOrderStdMenuItem.Name))
                {
                    form.QuickOrder(null, (MDIForm)this.ParentForm);
                }
                else if (item.Name.Equals(quickOrderHorMenuItem.Name))
                {
                    form.QuickOrder_Horizontal(null, (MDIForm)this.ParentForm);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Toolbar));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ttToolBar = new System.Windows.Forms.ToolTip(this.components);
            this.quickOrderContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.quickOrderLargeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickOrderStdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickOrderHorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickOrderContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "7.png");
            this.imageList1.Images.SetKeyName(1, "15.png");
            this.imageList1.Images.SetKeyName(2, "13.png");
            this.imageList1.Images.SetKeyName(3, "8.png");
            this.imageList1.Images.SetKeyName(4, "10.png");
            this.imageList1.Images.SetKeyName(5, "2.png");
            this.imageList1.Images.SetKeyName(6, "3.png");
            this.imageList1.Images.SetKeyName(7, "0.png");
            this.imageList1.Images.SetKeyName(8, "16.png");
            this.imageList1.Images.SetKeyName(9, "5.png");
            // 
            // quickOrderContextMenu
            // 
            this.quickOrderContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quickOrderLargeMenuItem,
            this.quickOrderStdMenuItem,
            this.quickOrderHorMenuItem});
            this.quickOrderContextMenu.Name = "contextMenuStrip1";
            this.quickOrderContextMenu.Size = new System.Drawing.Size(205, 92);
            // 
            // quickOrderLargeMenuItem
            // 
            this.quickOrderLargeMenuItem.Name = "quickOrderLargeMenuItem";
            this.quickOrderLargeMenuItem.Size = new System.Drawing.Size(204, 22);
            this.quickOrderLargeMenuItem.Text = "大きいクイック発注";
            this.quickOrderLargeMenuItem.Click += new System.EventHandler(this.quickOrderMenuItem_Click);
            // 
            // quickOrderStdMenuItem
            // 
            this.quickOrderStdMenuItem.Name = "quickOrderStdMenuItem";
            this.quickOrderStdMenuItem.Size = new System.Drawing.Size(204, 22);
            this.quickOrderStdMenuItem.Text = "クイック発注";
            this.quickOrderStdMenuItem.Click += new System.EventHandler(this.quickOrderMenuItem_Click);
            // 
            // quickOrderHorMenuItem
            // 
            this.quickOrderHorMenuItem.Name = "quickOrderHorMenuItem";
            this.quickOrderHorMenuItem.Size = new System.Drawing.Size(204, 22);
            this.quickOrderHorMenuItem.Text = "小さいクイック発注";
            this.quickOrderHorMenuItem.Click += new System.EventHandler(this.quickOrderMenuItem_Click);
            // 
            // Toolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "Toolbar";
            this.Size = new System.Drawing.Size(713, 43);
            this.quickOrderContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
