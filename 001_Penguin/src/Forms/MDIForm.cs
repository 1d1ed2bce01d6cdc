/*
 * Gives every child window of the main window's workspaces its shared behaviour. Restored FormInfo
 * records, window messages and user drags all update its attached (inside the workspace) or
 * detached layout state. WndProc is the hub. It drops position and size messages while
 * PreventUpdate is set, reports resize grips on the borders of attached normal windows, and sends
 * WM_WINDOWPOSCHANGING through ApplyMagnet. ApplyMagnet snaps the dragged edges onto other child
 * windows and the MDI client bounds. Ratio fields captured after the first show or a manual resize
 * let StartResizeFollowRatio scale the window when the parent's MDI client changes size. Most
 * state changes are forwarded to the first MDIControlPanel child.
 */
#region UsingDirectives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls;
using FormInfo = Penguin.AppCode.Data.Workspace.FormInfo;
#endregion

namespace Penguin.Forms
{
    /// <summary>
    /// AttachedState of a window docked to a side of the workspace, as the main window's
    /// arrangement names it (the same state as MDIForm.AttachState.Attach).
    /// </summary>
    public enum Attached
    {
        /// <summary>
        /// Takes its value from MDIForm.AttachState.Attach, so the two names always hold the same
        /// number.
        /// </summary>
        Left = MDIForm.AttachState.Attach
    }

    public class MDIForm : MasterForm
    {
        /// <summary>
        /// AttachedState of a window in its workspace, by the names the main window uses
        /// (TabMDI.TAB_STATE).
        /// </summary>
        public enum State
        {
            /// <summary>
            /// Mirrors TabMDI.TAB_STATE.NORMAL, so it can be compared directly with _attachedState.
            /// </summary>
            Normal = TabMDI.TAB_STATE.NORMAL
        }

        /// <summary>
        /// AttachedState of a window docked to a side of the workspace. Only the normal, minimized
        /// and maximized states of TabMDI.TAB_STATE are ever set, so a window never holds it.
        /// </summary>
        public static class AttachState
        {
            /// <summary>
            /// Referenced by the Attached enum's Left member.
            /// </summary>
            public const int Attach = 3;
        }

        /// <summary>
        /// Sequential layout lets Marshal.PtrToStructure and StructureToPtr read and write the
        /// WINDOWPOS block that WM_WINDOWPOSCHANGING passes in lParam. Reordering or retyping these
        /// fields would misread that block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public int flags;
        }

        /// <summary>
        /// The type name alone: Workspace keeps it as the window's kind (_formType) in its
        /// comma-separated records and compares it with names like "Penguin.Forms.HRSFX050001";
        /// Form's own ", Text: …" would add a comma and shift every later field of the record.
        /// </summary>
        public override string ToString()
        {
            return GetType().ToString();
        }

        /// <summary>
        /// Win32 message, system-command and hit-test codes used by WndProc. The HT values are
        /// returned from WM_NCHITTEST so the system treats the point as that resize border.
        /// </summary>
        const int WM_WINDOWPOSCHANGING = 0x0046;   
        const int WM_MOVE = 0x0003;
        const int WM_SIZE = 0x0005;
        const int WM_WINDOWPOSCHANGED = 0x0047;
        const int WM_NCCREATE = 0x0081;
        const int WM_NCHITTEST = 0x0084;
        const int WM_SYSCOMMAND = 0x0112;
        const int OCM_PARENTNOTIFY = 0x2210;
        const int SC_MOVE = 0xF010;
        const int HTLEFT = 10;
        const int HTRIGHT = 11;
        const int HTTOP = 12;
        const int HTTOPLEFT = 13;
        const int HTTOPRIGHT = 14;
        const int HTBOTTOM = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT = 17;
        /// <summary>
        /// Snap distance in pixels. An edge snaps only when its gap is strictly below this value,
        /// and MagnetProccess also uses the value as its "nothing found" marker.
        /// </summary>
        const int mSnapOffset = 20;
        /// <summary>
        /// When false, OnLocationChanged stops recording positions, so callers can move the window
        /// without overwriting the saved locations.
        /// </summary>
        bool isChangeLocation = true;
        /// <summary>
        /// Set when a system move starts (SC_MOVE) and cleared on ResizeEnd. It is the only way a
        /// pure move, with its size unchanged, gets snapped in ApplyMagnet.
        /// </summary>
        bool isMoving = false;
        /// <summary>
        /// Window size as a fraction of the MDI client size, captured by
        /// CalculateRatioByParentResize and applied by StartResizeFollowRatio.
        /// </summary>
        float ratio_width;
        float ratio_height;
        /// <summary>
        /// MDI client size at the moment the ratios were captured; StartResizeFollowRatio divides
        /// by it to scale the location.
        /// </summary>
        Size oldSize;
        /// <summary>
        /// Bounds the last WINDOWPOS was compared against. They are set on activation and after
        /// each snap, and ApplyMagnet reads a size change from them to tell which edge is being
        /// dragged.
        /// </summary>
        Rectangle oldFrame;
        /// <summary>
        /// Width in pixels of the band along each border that reports a resize hit code for
        /// attached windows.
        /// </summary>
        private const int cGrip = 4;
        public bool IsChangeLocation
        {
            get
            {
                return isChangeLocation;
            }
            set
            {
                isChangeLocation = value;
            }
        } 

        #region Protected

        /// <summary>
        /// Saved layout for the detached and attached modes. Update_Beta and
        /// UpdateStateWithoutLocation fill them, and SaveLocation and OnLocationChanged refresh
        /// them.
        /// </summary>
        protected FormInfo _detachedInfo;
        protected FormInfo _attachedInfo;
        /// <summary>
        /// Tracks real activation, including while _preventActivation suppresses the visual change;
        /// OnPaint picks frame colours from it.
        /// </summary>
        protected bool _isActived;
        /// <summary>
        /// While true, WndProc drops move, size and position messages for this window; the
        /// PreventUpdate property also pushes the value to the panels.
        /// </summary>
        protected bool _preventUpdate;
        protected String _formId = "";
        #endregion;

        /// <summary>
        /// Workspace (tab) that holds this form; the Workspace sets it when the form is assigned to it.
        /// </summary>
        public Workspace Workspace { get; set; }

        #region "Magnet function"
        /// <summary>
        /// Compares two horizontal edges: (point1, point2) belongs to the moving window and
        /// (point3, point4) to a target. It returns the Y distance from the first edge to the
        /// target edge when they overlap in X and that distance is under length; otherwise it
        /// returns length. Example: edge (100,50)-(300,50), target (200,60)-(400,60), length 20:
        /// the first edge widens to 80..320, 200 lies inside, and |60-50| = 10 &lt; 20, so it
        /// returns 10.
        /// </summary>
        private int GetVerticalOffset(Point point1, Point point2, Point point3, Point point4, int length)
        {
            int retVal = length;

            if (point1.X > point2.X)
            {
                int tmp = point1.X;
                point1.X = point2.X;
                point2.X = tmp;
            }
            // Widening the first edge by length on both sides lets corners snap to edges that end
            // just short of overlapping. It also makes edges with identical X spans pass the
            // strict comparisons below.
            point1.X -= length;
            point2.X += length;

            if (point3.X > point4.X)
            {
                int tmp = point3.X;
                point3.X = point4.X;
                point4.X = tmp;
            }

            // True when either segment has an endpoint strictly inside the other, which detects
            // any overlap once the first segment has been widened.
            if ((point1.X < point3.X && point3.X < point2.X) ||
            (point1.X < point4.X && point4.X < point2.X) ||
            (point3.X < point1.X && point1.X < point4.X) ||
            (point3.X < point2.X && point2.X < point4.X))
            {
                // The sign is kept (target minus own edge), so adding the result to the window's Y
                // moves its edge onto the target.
                if (Math.Abs(point3.Y - point1.Y) < length)
                {
                    retVal = point3.Y - point1.Y;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Vertical-edge counterpart of GetVerticalOffset: it tests overlap in Y and returns the X
        /// distance to the target edge, or length when there is none.
        /// </summary>
        private int GetHorizonOffset(Point point1, Point point2, Point point3, Point point4, int length)
        {
            int retVal = length;

            if (point1.Y > point2.Y)
            {
                int tmp = point1.Y;
                point1.Y = point2.Y;
                point2.Y = tmp;
            }
            point1.Y -= length;
            point2.Y += length;

            if (point3.Y > point4.Y)
            {
                int tmp = point3.Y;
                point3.Y = point4.Y;
                point4.Y = tmp;
            }

            if ((point1.Y < point3.Y && point3.Y < point2.Y) ||
            (point1.Y < point4.Y && point4.Y < point2.Y) ||
            (point3.Y < point1.Y && point1.Y < point4.Y) ||
            (point3.Y < point2.Y && point2.Y < point4.Y))
            {
                if (Math.Abs(point3.X - point1.X) < length)
                {
                    retVal = point3.X - point1.X;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Finds the smallest snap shift for the edges of rect1 that are flagged, against every
        /// other MDI child of the current workspace and against parentRect. The result holds the X
        /// shift in X and the Y shift in Y, each 0 when nothing lies within mSnapOffset.
        /// </summary>
        private Point MagnetProccess(Rectangle rect1, Rectangle parentRect, bool top, bool bottom, bool left, bool right)
        {
            int horOffset = mSnapOffset;
            int verOffset = mSnapOffset;
            List<Rectangle> areaList = new List<Rectangle>();

            // Add other forms for magnet
            foreach (System.Windows.Forms.Form frm in Penguin.AppCode.Data.Workspace.Current.OpenForm)
            {
                if (frm != this && frm.IsMdiChild)
                {
                    areaList.Add(frm.Bounds);
                }
            }

            // Add mdi client for magnet
            areaList.Add(parentRect);

            int horTmp = mSnapOffset;
            int verTmp = mSnapOffset;

            int count = areaList.Count;
            for (int n = 0; n < count; ++n)
            {
                Rectangle rect2 = areaList[n];

                // Corners run clockwise from the top-left, so edge i (corner i to corner i+1) is 0
                // top, 1 right, 2 bottom and 3 left. This matches the flag order tested below.
                int[,] dim1 = new int[4, 2] { { 0, 0 }, { rect1.Size.Width, 0 }, { rect1.Size.Width, rect1.Size.Height }, { 0, rect1.Size.Height} };
                int[,] dim2 = new int[4, 2] { { 0, 0 }, { rect2.Size.Width, 0 }, { rect2.Size.Width, rect2.Size.Height }, { 0, rect2.Size.Height} };
                Point p1 = rect1.Location;
                Point p2 = rect2.Location;

                for (int i = 0; i < 4; ++i)
                {
                    // Skips edges the caller did not flag, so during a resize only the dragged
                    // edges snap.
                    if ((!top && i == 0) ||
                    (!right && i == 1) ||
                    (!bottom && i == 2) ||
                    (!left && i == 3))
                    {                        
                        continue;
                    }
                    Point pa1 = new Point(p1.X + dim1[i, 0], p1.Y + dim1[i, 1]);
                    Point pa2 = new Point(p1.X + dim1[(i + 1) % 4, 0], p1.Y + dim1[(i + 1) % 4, 1]);
                    for (int k = 0; k < 4; ++k)
                    {
                        // Pairs only parallel edges: an even index is horizontal and an odd index
                        // is vertical.
                        if (i % 2 != k % 2)
                        {                            
                            continue;
                        }
                        Point pb1 = new Point(p2.X + dim2[k, 0], p2.Y + dim2[k, 1]);
                        Point pb2 = new Point(p2.X + dim2[(k + 1) % 4, 0], p2.Y + dim2[(k + 1) % 4, 1]);

                        // Horizontal edges produce a vertical shift, and the smallest magnitude
                        // over all targets wins.
                        if (i % 2 == 0)
                        {
                            int diff = GetVerticalOffset(pa1, pa2, pb1, pb2, verOffset);
                            if (Math.Abs(diff) < Math.Abs(verTmp))
                            {
                                verTmp = diff;
                            }
                        }
                        else
                        {
                            int diff = GetHorizonOffset(pa1, pa2, pb1, pb2, horOffset);
                            if (Math.Abs(diff) < Math.Abs(horTmp))
                            {
                                horTmp = diff;
                            }
                        }
                    }
                }
            }
            // A real offset is always strictly under mSnapOffset in magnitude, so a value still
            // equal to it means no target was close enough and becomes 0.
            horTmp = (horTmp != horOffset) ? horTmp : 0;
            verTmp = (verTmp != verOffset) ? verTmp : 0;
            return new Point(horTmp, verTmp);
        }

        /// <summary>
        /// Adjusts the proposed WINDOWPOS in place so the window's moving or resized edges snap to
        /// nearby windows or the client area. The edited structure is written back into lParam for
        /// the system to use.
        /// </summary>
        private void ApplyMagnet(IntPtr LParam)
        {
            WINDOWPOS ps;
            ps = (WINDOWPOS)System.Runtime.InteropServices.Marshal.PtrToStructure(LParam, typeof(WINDOWPOS));
            Rectangle rect1 = new Rectangle(ps.x, ps.y, ps.cx, ps.cy);

            // A zero width in the request, or no oldFrame recorded yet (it is set on activation),
            // means there is nothing to compare, so the request is left unchanged.
            if (rect1.Width != 0 && oldFrame.Width != 0)
            {
                HRSFX002000 pr = (HRSFX002000)Workspace.Parent;

                // diff is half the main window's horizontal non-client width (one side's border).
                // vertExtra is its vertical non-client height minus that border, used to remove
                // the title area from the offset below.
                int diff = (pr.Width - pr.ClientSize.Width) / 2;
                int vertExtra = (pr.Height - pr.ClientSize.Height) - diff;

                // When the tab bar is docked at the bottom, 30 pixels are taken off the usable
                // height so windows snap above it.
                int bonus = 30;
                if (pr.tabbar.Dock != DockStyle.Bottom)
                    bonus = 0;

                // tinggi bar mdiForm
                int y_delta = PointToScreen(new Point(0, 0)).Y - pr.Location.Y - Location.Y - vertExtra;

                // parentRect is the snapping area in the MDI child's own coordinates, with the
                // child's top bar height (y_delta) and the bottom reserve taken off.
                Rectangle parentRect = new Rectangle(0, 0, pr.ClientSize.Width, pr.ClientSize.Height - y_delta - bonus);
                // A tab bar docked neither top nor bottom also takes its width off the snapping
                // area; a top dock gives the same rectangle as the default.
                if ((pr.tabbar.Dock != DockStyle.Bottom) && (pr.tabbar.Dock != DockStyle.Top))
                {
                    parentRect = new Rectangle(0, 0, pr.ClientSize.Width - pr.tabbar.Width, pr.ClientSize.Height - y_delta - bonus);
                }
                else if (pr.tabbar.Dock == DockStyle.Top)
                {
                    parentRect = new Rectangle(0, 0, pr.ClientSize.Width, pr.ClientSize.Height - y_delta - bonus);
                }

                bool top = true;
                bool bottom = true;
                bool left = true;
                bool right = true;
                // A size change means a resize. If X changed with the width, the left edge is
                // being dragged, otherwise the right; likewise top or bottom from Y. Example: old
                // (100,100,300,200) and new (90,100,310,200) flags only left.
                if (rect1.Width != oldFrame.Width || rect1.Height != oldFrame.Height)
                {
                    right = left = bottom = top = false;
                    if (rect1.Width != oldFrame.Width)
                    {
                        if (rect1.X != oldFrame.X)
                            left = true;
                        else
                            right = true;
                    }
                    if (rect1.Height != oldFrame.Height)
                    {
                        if (rect1.Y != oldFrame.Y)
                            top = true;
                        else
                            bottom = true;
                    }
                }

                // A pure move keeps all four flags set and snaps only while isMoving is set by a
                // system move, so programmatic repositioning passes through unchanged.
                if (!(top & bottom & left & right) || isMoving)
                {
                    Point pt = MagnetProccess(rect1, parentRect, top, bottom, left, right);
                    // top shifts y and shrinks cy so the bottom stays fixed. When top and bottom
                    // are both set (a move), cy gets -dy then +dy, so the window shifts without
                    // changing size; left and right work the same way on x and cx.
                    if (top)
                    {
                        ps.y += pt.Y;
                        ps.cy -= pt.Y;
                    }
                    if (bottom)
                    {
                        ps.cy += pt.Y;
                    }
                    if (left)
                    {
                        ps.x += pt.X;
                        ps.cx -= pt.X;
                    }
                    if (right)
                    {
                        ps.cx += pt.X;
                    }
                    // Recording the adjusted frame makes the next message compare against the
                    // snapped bounds, not the raw drag position.
                    oldFrame = new Rectangle(ps.x, ps.y, ps.cx, ps.cy);
                    System.Runtime.InteropServices.Marshal.StructureToPtr(ps, LParam, true);
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Size and location snapshot of the attached window. OnResizeEnd, performResizeEnd and
        /// CalculateRatioForm refresh it, and StartResizeFollowRatio scales the location from it.
        /// </summary>
        public Size AttachedOldSize
        {
            get
            {
                return _attachedOldSize;
            }
            set
            {
                _attachedOldSize = value;
            }
        }

        public Point AttachedOldLocation
        {
            get
            {
                return _attachedOldLocation;
            }
            set
            {
                _attachedOldLocation = value;
            }
        }
        /// <summary>
        /// Last window state that was not minimized. OnSizeChanged stores it for detached windows,
        /// and Update_Beta restores it from FormInfo.
        /// </summary>
        public int PreState
        {
            get
            {
                return _preState;
            }
            set
            {
                _preState = value;
            }
        }

        /// <summary>
        /// RestoreSize and RestoreLocation are cleared to empty values at the end of every user
        /// resize or move.
        /// </summary>
        public Size RestoreSize
        {
            get
            {
                return _restoreSize;
            }
            set
            {
                _restoreSize = value;
            }
        }
        public Point RestoreLocation
        {
            get
            {
                return _restoreLocation;
            }
            set
            {
                _restoreLocation = value;
            }
        }
        public string FormId
        {
            get
            {
                return _formId;
            }
            set
            {
                _formId = value;
            }
        }
        /// <summary>
        /// True once CalculateRatioForm has run, normally on the first Shown event; until then
        /// OnLocationChanged and OnSizeChanged skip their bookkeeping.
        /// </summary>
        public bool IsFinishedShown
        {
            get
            {
                return initialized;
            }
        }

        public Point DetachedLocationMDI
        {
            get { return _detachedLocation; }
        }
        public Point AttachedLocationMDI
        {
            get { return _attachedLocation; }
        }
        public FormInfo AttachedInfo
        {
            get { return _attachedInfo; }
            set { _attachedInfo = value; }
        }
        public FormInfo DetachedInfo
        {
            get { return _detachedInfo; }
            set { _detachedInfo = value; }
        }
        public Rectangle ParentRect
        {
            get { return _parentRect; }
            set { _parentRect = value; }
        }
        /// <summary>
        /// The setter forwards the value only to the first MDIControlPanel child.
        /// </summary>
        public bool Attached {
            get { return _isAttached; }
            set { 
                _isAttached = value;
                for (int n = 0; n < Controls.Count; ++n)
                {

                    if (Controls[n] is MDIControlPanel)
                    {
                        ((MDIControlPanel)Controls[n]).Attached = value;
                        break;
                    }
                }                
            }
        }

        /// <summary>
        /// Setting it tells the first MDIControlPanel to switch to the given attached state;
        /// assigning _attachedState directly skips that notification.
        /// </summary>
        public int AttachedState
        {
            get { return _attachedState; }
            set
            {
                _attachedState = value;
                for (int n = 0; n < Controls.Count; ++n)
                {

                    if (Controls[n] is MDIControlPanel)
                    {
                        (Controls[n] as MDIControlPanel).AttachedWindowState(value);
                        break;
                    }
                }
            }
        } // attached, minimize or maximize

        /// <summary>
        /// Unlike the other forwarders, this loop has no break and updates every MDIControlPanel
        /// child.
        /// </summary>
        public bool PreventUpdate
        {
            get { return _preventUpdate; }
            set
            {
                _preventUpdate = value;
                for (int n = 0; n < Controls.Count; ++n)
                {

                    if (Controls[n] is MDIControlPanel)
                    {
                        ((MDIControlPanel)Controls[n]).PreventUpdate = value;
                    }
                }
            }
        }
        #endregion

        #region Public
        // the info need to refresh the old states
        public MDIForm()
            : base()
        {
            // The FormInfo objects exist from construction, so restore and save code can write
            // their fields without null checks.
            _attachedInfo = new FormInfo();
            _detachedInfo = new FormInfo();
            _attachedLocation = new Point();
            _detachedLocation = new Point();
            _preventUpdate = false;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Activated += MDIForm_Activated;
            this.Deactivate += MDIForm_Deactivate;
            _detachedInfo._detachedLocation = new Point(-9999, -9999);
            // Keeps OnLocationChanged and OnSizeChanged from recording anything until OnShown
            // calls CalculateRatioForm.
            initialized = false;
            isMoving = false;
            ResizeEnd += MDIForm_ResizeEnd;            
        }

        #region "Public Member"
        /// <summary>
        /// Keeps a minimized attached window at the same distance from the bottom of the MDI
        /// client. Example: stored Y 560, client height from 600 to 700, gives Y 660. _parentRect
        /// must hold the client rectangle the stored location was measured against, and it is
        /// replaced here, so the next call shifts only by the further change.
        /// </summary>
        public Point getMinimizeLocation()
        {
            Rectangle parentRect = ((HRSFX002000)Workspace.Parent).MdiClientSize;

            _locationMin.Y += parentRect.Height - _parentRect.Height;
            _parentRect = parentRect;
            return _locationMin;
        }
        public void SaveLocation()
        {
            if (_isAttached)
            {
                // Point.IsEmpty is true only for (0,0), so a window sitting exactly at the origin
                // leaves the saved value unchanged.
                if (_attachedLocation.IsEmpty != true)
                    _attachedInfo._attachedLocation = _attachedLocation;
            }
            else
            {
                if (_detachedLocation.IsEmpty != true)
                    _Deattachedlocation = _detachedInfo._detachedLocation = _detachedLocation;
            }
        }
        /// <summary>
        /// Pushes the top-most flag and previous state to the first MDIControlPanel only; without a
        /// panel nothing happens.
        /// </summary>
        public void UpdateMDIControlState(bool isTopMost, int preState)
        {
            for(int n=0;n<Controls.Count;++n)
            {
                if(Controls[n] is MDIControlPanel)
                {
                    MDIControlPanel pnlControl= (MDIControlPanel)Controls[n];

                    pnlControl.UpdateTopMost(isTopMost);
                    pnlControl.UpdatePreState(preState); 
                    break;
                }
            }
        }
        /// <summary>
        /// Returns false when there is no MDIControlPanel child.
        /// </summary>
        public bool GetCurrentTopMostState()
        {
            bool isTopMost = false;
            for (int n = 0; n < Controls.Count; ++n)
            {
                if (Controls[n] is MDIControlPanel)
                {
                    isTopMost = ((MDIControlPanel)Controls[n]).CurrenTopMostState;
                    break;
                }
            }
            return isTopMost;
        } 
        /// <summary>
        /// Returns -1 when there is no MDIControlPanel child.
        /// </summary>
        public int GetCurrentPreWindowState()
        {
            int state = -1;
            for (int n = 0; n < Controls.Count; ++n)
            {
                if (Controls[n] is MDIControlPanel)
                {
                    state = ((MDIControlPanel)Controls[n]).CurrenPreWindowState;
                    break;
                }
            }
            return state;
        }
        /// <summary>
        /// Restores the window from a saved FormInfo, then shows and focuses it only if its
        /// workspace is the selected one. Without an MDIControlPanel child it returns before
        /// changing anything.
        /// </summary>
        public void Update_Beta(int workspaceIndex, FormInfo fInfo)
        {
            MDIControlPanel pnlControl = null;
            for (int n = 0; n < Controls.Count; ++n)
            {
                if (Controls[n] is MDIControlPanel)
                {
                    pnlControl = (MDIControlPanel)Controls[n];
                    break;
                }
            }
            if (pnlControl == null)
                return;
            this.MinimumSize = ThemeStore.GetInstance().WindowMinimumSize;
            _isAttached = fInfo._attached;
            VisibleState = fInfo._visibleState;
            FormState = (int)FormState_Name.IDLE;
            pnlControl.UpdateTopMost(fInfo._topmost);
            _attachedState = fInfo._attachedState;
            AttachedInfo._attachedLocation = fInfo._attachedLocation;
            AttachedInfo._size = fInfo._size;
            DetachedInfo._detachedLocation = fInfo._detachedLocation;
            DetachedInfo._size = fInfo._sizeDetach;
            DetachedInfo._attachedState = fInfo.DetachedState;
            pnlControl.Attached = fInfo._attached;
            PreState = fInfo.PreState;
            // Attached windows go through the panel. A minimized one is laid out by
            // DoMinimizeInfo, takes X from the saved minimize location and keeps its current Top.
            // Any other state is set through AttachedState so the panel is notified.
            if(_isAttached)
            {                                
                pnlControl.SetActivedValue(true);
                if (fInfo._attachedState == (int)TabMDI.TAB_STATE.MINIMIZE)
                {
                    pnlControl.DoMinimizeInfo(workspaceIndex, this);
                    Point locationMin = new Point(fInfo._minimizeLocation.X, this.Top);
                    this.Location = locationMin;
                    MinimizeLocation = locationMin;
                }
                else
                {
                    AttachedState = fInfo._attachedState;
                }
                pnlControl.Actived = false;
            }

            // Detached state values outside the three listed cases leave WindowState as it was.
            if (!_isAttached)
            {
                switch (fInfo.DetachedState)
                {
                    case (int)WindowsState.NORMAL: WindowState = FormWindowState.Normal; break;
                    case (int)WindowsState.MINIMIZE: WindowState = FormWindowState.Minimized; break;
                    case (int)WindowsState.MAXIMIZE: WindowState = FormWindowState.Maximized; break;
                }
            }
            // Windows of a workspace that is not selected are not shown. Detached ones are hidden
            // explicitly, and attached ones keep their visibility.
            if (Workspace.SelecedtIndex == Workspace.Workspaces.IndexOf(Workspace))
            {
                this.Focus();
                this.Show();
            }
            else
            {
                if (!fInfo._attached)
                    ShowWd(false);
            }
        }
        /// <summary>
        /// Applies the same FormInfo restore as Update_Beta, but hides the window first, applies
        /// the saved detached size, and never shows or focuses it.
        /// </summary>
        public void UpdateStateWithoutLocation(int workspaceIndex, FormInfo fInfo)
        {
            MDIControlPanel pnlControl = null;
            for (int n = 0; n < Controls.Count; ++n)
            {
                if (Controls[n] is MDIControlPanel)
                {
                    pnlControl = (MDIControlPanel)Controls[n];
                    break;
                }
            }
            if (pnlControl == null)
                return;
            ShowWd(false);

            this.MinimumSize = ThemeStore.GetInstance().WindowMinimumSize;
            _isAttached = fInfo._attached;
            VisibleState = fInfo._visibleState;
            FormState = (int)FormState_Name.IDLE;
            pnlControl.UpdateTopMost(fInfo._topmost);
            _attachedState = fInfo._attachedState;
            AttachedInfo._attachedLocation = fInfo._attachedLocation;
            AttachedInfo._size = fInfo._size;
            DetachedInfo._detachedLocation = fInfo._detachedLocation;
            DetachedInfo._size = fInfo._sizeDetach;
            DetachedInfo._attachedState = fInfo.DetachedState;
            pnlControl.Attached = fInfo._attached;
            PreState = fInfo.PreState;
            if (_isAttached)
            {
                pnlControl.SetActivedValue(true);
                if (fInfo._attachedState == (int)TabMDI.TAB_STATE.MINIMIZE)
                {
                    pnlControl.DoMinimizeInfo(workspaceIndex, this);
                    Point locationMin = new Point(fInfo._minimizeLocation.X, this.Top);
                    this.Location = locationMin;
                    MinimizeLocation = locationMin;
                }
                else
                {
                    AttachedState = fInfo._attachedState;
                }
                pnlControl.Actived = false;
            }
            else
            {
                // Only detached windows take their size from FormInfo here; attached ones keep
                // their current size.
                this.Size = fInfo._sizeDetach;
            }
            if (!_isAttached)
            {
                switch (fInfo.DetachedState)
                {
                    case (int)WindowsState.NORMAL: WindowState = FormWindowState.Normal; break;
                    case (int)WindowsState.MINIMIZE: WindowState = FormWindowState.Minimized; break;
                    case (int)WindowsState.MAXIMIZE: WindowState = FormWindowState.Maximized; break;
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// ResizeEnd is also raised when a move ends, so this ends the magnet handling of a pure
        /// move.
        /// </summary>
        private void MDIForm_ResizeEnd(object sender, EventArgs e)
        {
            isMoving = false;
        }

        /// <summary>
        /// _isActived is updated first so painting stays correct even when _preventActivation skips
        /// the panel update below.
        /// </summary>
        private void MDIForm_Deactivate(object sender, EventArgs e)
        {
            _isActived = false;
            if (_preventActivation)
                return;

            Actived = false;
            // _pe is set only after the first paint, so there is no invalidation before the window
            // has been drawn.
            if (_pe != null)
                this.Invalidate(); // Repaint window frame border
        }


        private void MDIForm_Activated(object sender, EventArgs e)
        {
            _isActived = true;
            if (_preventActivation)
                return;

            Actived = true;
            if (_pe != null)
                this.Invalidate(); // repaint window frame border
            // The bounds at activation become the reference ApplyMagnet uses to detect which edges
            // a resize moves.
            oldFrame = this.Bounds;
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes the system paint the window and its children bottom-to-top with
        /// double buffering, which reduces flicker of the custom frame.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {

                // The OR keeps every extended style the base set and adds WS_EX_COMPOSITED.
                CreateParams cp = base.CreateParams;

                // Add the WS_EX_COMPOSITED bit
                cp.ExStyle |= 0x02000000;

                return cp;
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // With PreventUpdate set, the listed messages for this window never reach
            // base.WndProc, so the form's move and size handlers do not run. WM_NCCREATE is
            // dropped whatever its target handle.
            if(_preventUpdate)
            {
                if(m.Msg == WM_NCCREATE)
                    return;
                if (Handle == m.HWnd)
                {
                    if (m.Msg == WM_MOVE ||
                        m.Msg == OCM_PARENTNOTIFY ||
                        m.Msg == WM_WINDOWPOSCHANGING ||
                        m.Msg == WM_WINDOWPOSCHANGED || m.Msg == WM_SIZE)
                        return;

                }                
            }
            // Only attached windows in the normal state get the custom border hit testing; others
            // use the default.
            if((_attachedState == (int)TabMDI.TAB_STATE.NORMAL)&&(_isAttached))
            {
                if (m.Msg == WM_NCHITTEST)
                { // Window size from edge
                    // lParam packs screen X and Y in its low and high words, and the short casts
                    // keep negative coordinates on monitors left of or above the primary one.
                    Point p = new Point((short)(m.LParam.ToInt64() & 0xffff), (short)((m.LParam.ToInt64() >> 16) & 0xffff));
                    p = this.PointToClient(p);
                    // Order matters. Corners are tested before the plain edges, so a point near
                    // two edges reports the corner. Example: (2, Height-1) gives HTBOTTOMLEFT. A
                    // point more than cGrip from every edge falls through to base.
                    if ((p.X <= cGrip) && (p.Y >= (ClientSize.Height - cGrip)))
                    {
                        m.Result = (IntPtr)HTBOTTOMLEFT;
                        return;
                    }
                    if ((p.X <= cGrip) && (p.Y <= cGrip)) { m.Result = (IntPtr)HTTOPLEFT; return; }
                    if ((p.X >= (ClientSize.Width - cGrip)) && (p.Y <= cGrip))
                    {
                        m.Result = (IntPtr)HTTOPRIGHT;
                        return;
                    }
                    if (p.X <= cGrip)
                    { m.Result = (IntPtr)HTLEFT; return; }

                    if ((p.X >= (ClientSize.Width - cGrip)) && (p.Y >= (ClientSize.Height - cGrip)))
                    {
                        m.Result = (IntPtr)HTBOTTOMRIGHT;
                        return;
                    }
                    if (p.X >= (ClientSize.Width - cGrip))
                    {
                        m.Result = (IntPtr)HTRIGHT;
                        return;
                    }
                    if (p.Y >= (ClientSize.Height - cGrip))
                    {
                        m.Result = (IntPtr)HTBOTTOM;
                        return;
                    }
                    if (p.Y <= cGrip)
                    {
                        m.Result = (IntPtr)HTTOP;
                        return;
                    }
                }
            }
            // This message is handled entirely here and base.WndProc is not called for it. Any
            // snap ApplyMagnet makes takes effect through the edited lParam.
            if(m.Msg == WM_WINDOWPOSCHANGING)
            {
                if ((Penguin.AppCode.Data.Workspace.Magnet) && (IsAttached))
                {                    
                    ApplyMagnet(m.LParam);
                }
                return;
            }
            // The low four bits of wParam carry system information for SC_ commands, so they are
            // masked off before comparing with SC_MOVE.
            if (m.Msg == WM_SYSCOMMAND)
            {
                // move
                if ((m.WParam.ToInt32() & 0xfff0) == SC_MOVE)
                {
                    isMoving = true;
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// Forwards activation to the first MDIControlPanel child and records it in _isActived.
        /// </summary>
        public override bool Actived {
            set {
                for (int n = 0; n < Controls.Count; ++n)
                {

                    if (Controls[n] is MDIControlPanel)
                    {
                        ((MDIControlPanel)Controls[n]).Actived = value;
                        break;
                    }
                }
                _isActived = value;
            }
        }
        public bool GetActivedStatus()
        {
            return _isActived;
        }

        /// <summary>
        /// Last positions seen while attached (normal state) and detached (normal window state),
        /// kept by OnLocationChanged and CalculateRatioForm.
        /// </summary>
        Point _attachedLocation;
        Point _detachedLocation;
        protected Rectangle _parentRect;

        /// <summary>
        /// Flags that UpdateMaximizePreState and UpdateSizeAfterCopyMinimize set; the next size
        /// change of an initialized detached window uses them once.
        /// </summary>
        bool isNeedToRestoreMaximize = false;
        bool isNeedToUpdateSizeAfterMinimize = false;

        /// <summary>
        /// Last PaintEventArgs seen. Activated and Deactivate use it only to know whether the
        /// window has painted yet.
        /// </summary>
        PaintEventArgs _pe = null;

        /// <summary>
        /// Backs IsFinishedShown. CalculateRatioForm sets it, and the constructor clears it.
        /// </summary>
        bool initialized;

        Size _attachedOldSize;
        Point _attachedOldLocation;

        int _preState;

        Size _restoreSize;
        Point _restoreLocation;

        /// <summary>
        /// True between OnResizeBegin and OnResizeEnd, so only user-driven resizes recapture the
        /// ratios in OnResize; programmatic resizes such as StartResizeFollowRatio leave them
        /// alone.
        /// </summary>
        bool isResizeManual;

        protected override void OnResizeBegin(EventArgs e)
        {
            base.OnResizeBegin(e);
            isResizeManual = true;
        }
        /// <summary>
        /// Only attached windows capture ratios. Example: a 400x300 window in an 800x600 client
        /// gives 0.5 and 0.5, with oldSize 800x600.
        /// </summary>
        public void CalculateRatioByParentResize()
        {
                if (IsAttached)
                {
                    ratio_width = (float)this.Width / (float)((HRSFX002000)Workspace.Parent).MDIClient.Size.Width;
                    ratio_height = (float)this.Height / (float)((HRSFX002000)Workspace.Parent).MDIClient.Size.Height;
                    oldSize = new Size(((HRSFX002000)Workspace.Parent).MDIClient.Size.Width, ((HRSFX002000)Workspace.Parent).MDIClient.Size.Height);
                    AttachedOldSize = this.Size;
                    AttachedOldLocation = this.Location;
                }
        }
        /// <summary>
        /// Requires CalculateRatioByParentResize to have run. The size comes from the stored ratios
        /// and the location is scaled by new client over oldSize. Example: client from 800x600 to
        /// 1000x800, ratios 0.5: size 500x400, location (100,60) to (125,80). Neither oldSize nor
        /// AttachedOldLocation changes here, so repeated calls scale from the same baseline.
        /// </summary>
        public void StartResizeFollowRatio()
        {
            float newRatio_Width = (float)((HRSFX002000)Workspace.Parent).MDIClient.Size.Width / (float)oldSize.Width;
            float newRatio_Height = (float)((HRSFX002000)Workspace.Parent).MDIClient.Size.Height / (float)oldSize.Height;
            Size = new Size((int)(((HRSFX002000)Workspace.Parent).MDIClient.Size.Width * ratio_width), (int)(((HRSFX002000)Workspace.Parent).MDIClient.Size.Height * ratio_height));
            Location = new Point((int)(AttachedOldLocation.X * newRatio_Width), (int)(AttachedOldLocation.Y *newRatio_Height));
        }
        /// <summary>
        /// Stretches every MDIControlPanel across the window. Attached windows inset it 3 pixels on
        /// each side, inside the three-line frame OnPaint draws, and detached ones place it at the
        /// origin.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            for(int n=0;n<Controls.Count;++n)
            {
                if (Controls[n] is MDIControlPanel)
                {
                    MDIControlPanel pnlControl = (MDIControlPanel)Controls[n];

                    if (_isAttached)
                    {
                        pnlControl.Width = this.DisplayRectangle.Width - 6;
                        pnlControl.Location = new Point(3, 3);
                    }
                    else
                    {
                        pnlControl.Width = this.DisplayRectangle.Width;
                        pnlControl.Location = new Point(0, 0);
                    }
                }
            }
            if (isResizeManual)
            {
                CalculateRatioByParentResize();
            }
            base.OnResize(e);
        }
        /// <summary>
        /// Shrinks the width by one pixel and restores it, so the resize handlers run twice while
        /// the window ends at its original size.
        /// </summary>
        public void AutoFireResizeEvent()
        {
            this.Size = new Size(this.Size.Width - 1, this.Size.Height);
            this.Size = new Size(this.Size.Width + 1, this.Size.Height);
        }
        /// <summary>
        /// Marks the window to maximize on its next size change once detached and initialized; see
        /// OnSizeChanged.
        /// </summary>
        public void UpdateMaximizePreState()
        {
            PreState = (int)WindowsState.MAXIMIZE;
            isNeedToRestoreMaximize = true;
        }
        /// <summary>
        /// Makes the next size change of an initialized detached window call
        /// UpdateLayoutAfterCopyMinimize once.
        /// </summary>
        public void UpdateSizeAfterCopyMinimize()
        {
            isNeedToUpdateSizeAfterMinimize = true;
        }
        /// <summary>
        /// Only detached windows are handled. A pending maximize restore takes priority over the
        /// pending layout update, and only one of them runs per size change.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!IsAttached)
            {
                if (initialized && isNeedToRestoreMaximize && PreState == (int)WindowsState.MAXIMIZE)
                {
                    WindowState = FormWindowState.Maximized;
                    isNeedToRestoreMaximize = false;
                }
                else if (initialized && isNeedToUpdateSizeAfterMinimize)
                {
                    UpdateLayoutAfterCopyMinimize();
                    isNeedToUpdateSizeAfterMinimize = false;
                }
                // A minimized state is never recorded, so PreState keeps the normal or maximized
                // state to return to.
                if (WindowState != FormWindowState.Minimized)
                {
                    PreState = (int)WindowState;
                }
            }
        }
        /// <summary>
        /// Empty hook. Subclasses override it to fix their layout, and it runs once after
        /// UpdateSizeAfterCopyMinimize.
        /// </summary>
        protected virtual void UpdateLayoutAfterCopyMinimize()
        {
        }
        /// <summary>
        /// Attached windows get a three-line border (outer, middle, inner colour) on every side
        /// plus a line under the panel. Detached windows get only the line under the panel. Colours
        /// depend on _isActived.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);            
            MDIControlPanel pnlControl = null;
            for (int n = 0; n < Controls.Count; ++n)
            {
                if (Controls[n] is MDIControlPanel)
                {
                    pnlControl = (MDIControlPanel)Controls[n];
                    break;
                }
            }
            if(_isAttached)
            {
                SolidBrush brF1, brF3, brF5;
                if (_isActived)
                {
                    brF1 = new SolidBrush(ThemeStore.GetInstance().ActiveFrameOuterLineColor);
                    brF3 = new SolidBrush(ThemeStore.GetInstance().ActiveFrameMiddleLineColor);
                    brF5 = new SolidBrush(ThemeStore.GetInstance().ActiveFrameColor);
                }
                else
                {
                    brF1 = new SolidBrush(ThemeStore.GetInstance().InactiveFrameOuterLineColor);
                    brF3 = new SolidBrush(ThemeStore.GetInstance().InactiveFrameMiddleLineColor);
                    brF5 = new SolidBrush(ThemeStore.GetInstance().InactiveFrameColor);
                }
                Graphics gs = e.Graphics;
                Rectangle rc = this.ClientRectangle;
                // The lines run at offsets 0, 1 and 2 from the left edge, then bottom, right and
                // top, matching the 3-pixel inset OnResize gives the panel.
                gs.DrawLine(new Pen(brF1, 1), rc.X, rc.Y + 1, rc.X, rc.Y + rc.Height - 1);
                gs.DrawLine(new Pen(brF3, 1), rc.X + 1, rc.Y + 1, rc.X + 1, rc.Y + rc.Height - 1);
                gs.DrawLine(new Pen(brF5, 1), rc.X + 2, rc.Y + 2, rc.X + 2, rc.Y + rc.Height - 3);

                gs.DrawLine(new Pen(brF1, 1), rc.X, rc.Y + rc.Height - 1, rc.X + rc.Width, rc.Y + rc.Height - 1);
                gs.DrawLine(new Pen(brF3, 1), rc.X + 1, rc.Y + rc.Height - 2, rc.X + rc.Width - 1, rc.Y + rc.Height - 2);
                gs.DrawLine(new Pen(brF5, 1), rc.X + 3, rc.Y + rc.Height - 3, rc.X + rc.Width - 3, rc.Y + rc.Height - 3);

                gs.DrawLine(new Pen(brF1, 1), rc.X + rc.Width - 1, rc.Y + rc.Height, rc.X + rc.Width - 1, rc.Y);
                gs.DrawLine(new Pen(brF3, 1), rc.X + rc.Width - 2, rc.Y + rc.Height - 2, rc.X + rc.Width - 2, rc.Y);
                gs.DrawLine(new Pen(brF5, 1), rc.X + rc.Width - 3, rc.Y + rc.Height - 3, rc.X + rc.Width - 3, rc.Y + 2);

                gs.DrawLine(new Pen(brF1, 1), rc.X, rc.Y, rc.X + rc.Width, rc.Y);
                gs.DrawLine(new Pen(brF3, 1), rc.X + 2, rc.Y + 1, rc.X + rc.Width - 3, rc.Y + 1);
                gs.DrawLine(new Pen(brF5, 1), rc.X + 3, rc.Y + 2, rc.X + rc.Width - 4, rc.Y + 2);

                // The panel sits at y 3 when attached, so its separator is drawn just below it.
                // Without a panel a fixed line at y 22 is drawn instead.
                if (pnlControl != null)
                    gs.DrawLine(new Pen(brF5, 1), rc.X + 1, rc.Y + 3 + pnlControl.Height, rc.X + rc.Width - 2, rc.Y + 3 + pnlControl.Height);
                else
                {
                    gs.DrawLine(new Pen(brF5, 1), rc.X, rc.Y + 22, rc.X + rc.Width, rc.Y + 22);
                }
            }
            else
            {
                SolidBrush brF5;
                if (_isActived)
                {
                    brF5 = new SolidBrush(ThemeStore.GetInstance().ActiveFrameColor);
                }
                else
                {
                    brF5 = new SolidBrush(ThemeStore.GetInstance().InactiveFrameColor);
                }
                Graphics gs = e.Graphics;
                Rectangle rc = this.ClientRectangle;
                // The detached panel sits at the origin, so its separator lies at its height.
                if (pnlControl != null)
                    gs.DrawLine(new Pen(brF5, 1), rc.X, rc.Y + pnlControl.Height, rc.X + rc.Width, rc.Y + pnlControl.Height);
            }
            _pe = e;
        }

        /// <summary>
        /// Ends a user resize or move: it refreshes the attached snapshot, clears the restore
        /// values and stops the ratio recapture that OnResize performs.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            if (_isAttached)
            {
                AttachedOldSize = this.Size;
                AttachedOldLocation = this.Location;
            }
            _restoreLocation = new Point();
            _restoreSize = new Size();
            isResizeManual = false;            
        }
        /// <summary>
        /// Takes the same attached snapshot as OnResizeEnd, without clearing the restore values or
        /// the manual-resize flag.
        /// </summary>
        public void performResizeEnd()
        {
            if (_isAttached)
            {
                AttachedOldSize = this.Size;
                AttachedOldLocation = this.Location;
            }            
        }
        /// <summary>
        /// Records positions only after the first show and while IsChangeLocation allows it.
        /// Minimized and maximized positions are skipped, so the saved location stays the normal
        /// one.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (initialized && isChangeLocation)
            {
                if (_isAttached)
                {
                    if (_attachedState == (int)TabMDI.TAB_STATE.NORMAL)
                    {

                        _attachedLocation = this.Location;
                        AttachedInfo._attachedLocation = this.Location;
                    }
                }
                else
                {
                    if (WindowState == FormWindowState.Normal && isChangeLocation)
                    {
                        _detachedLocation = this.Location;

                        DetachedInfo._detachedLocation = this.Location;
                        // A detached move is also written into AttachedInfo's detached location,
                        // so both records carry it.
                        AttachedInfo._detachedLocation = this.Location;
                    }
                }
            }
        }
        /// <summary>
        /// Marks the window initialized first, so later events start recording, then snapshots the
        /// current layout. Attached windows also capture their size ratios; detached ones store
        /// only the location.
        /// </summary>
        public void CalculateRatioForm()
        {
            initialized = true;
            if (Attached)
            {
                AttachedOldSize = this.Size;
                AttachedOldLocation = this.Location;
                if (_attachedState == (int)TabMDI.TAB_STATE.NORMAL)
                {
                    _attachedLocation = this.Location;
                }
                CalculateRatioByParentResize();
            }
            else
            {
                _detachedLocation = this.Location;
            }
        }
        /// <summary>
        /// Runs the initial capture only once; later Shown events leave the stored layout as it is.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);            
            if (!initialized)
            {
                CalculateRatioForm();
            }
        }

        #endregion
    }

}
