/*
 * Provides a WinForms drawing surface built from three off-screen buffers taken from the shared
 * BufferedGraphicsContext: a grid buffer, a main back buffer and an object buffer, each exposed as
 * a public field along with its Graphics. Callers draw into these buffers. CopyBackGroud then
 * renders the grid onto the main buffer, and CopyChart renders the main buffer into the object
 * buffer; OnPaint puts only the object buffer on screen. RecreateBuffers rebuilds all three at the
 * control's current size whenever it changes, then redraws the wait message. The copy and paint
 * methods reach the buffers only under m_Lock and only while isDisposing is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Forms;
using System.Globalization;
using System.Resources;

namespace Penguin.Controls.Chart
{
    public class chart : System.Windows.Forms.Control
    {
        /// <summary>
        /// CopyBackGroud, CopyChart and OnPaint take this lock and check isDisposing before
        /// touching any buffer; RecreateBuffers replaces the buffers under it.
        /// </summary>
        public object m_Lock = new object();
        //キャンバス描画クラス定義
        public bool initializationComplete = false;
        /// <summary>
        /// Set at the start of Dispose; once true, RecreateBuffers stops allocating and the copy
        /// and paint methods skip rendering.
        /// </summary>
        public bool isDisposing = false;
        public BufferedGraphicsContext backbufferContext;
        /// <summary>
        /// Main back buffer, whose Graphics is drawingGraphics; the grid is copied into it, and it
        /// is then copied into the object buffer.
        /// </summary>
        public BufferedGraphics backbufferGraphics;
        public Graphics drawingGraphics;
        /// <summary>
        /// Grid buffer, drawn through GridBBGD and copied onto the main buffer by CopyBackGroud.
        /// </summary>
        public BufferedGraphics GridBB;
        public Graphics GridBBGD;
        /// <summary>
        /// Object buffer, drawn through ObjectBBGD; it is the only buffer OnPaint shows and the
        /// target of the wait and failure messages.
        /// </summary>
        public BufferedGraphics ObjectBB;
        public Graphics ObjectBBGD;

        private System.ComponentModel.IContainer components;

        public chart()
        {
            InitializeComponent();
            //キャンバス描画クラス初期化
            backbufferContext = BufferedGraphicsManager.Current;
            // Set only after the context exists, so the guard in RecreateBuffers lets this first
            // call allocate the buffers at the initial size.
            initializationComplete = true;
            RecreateBuffers();

            // With UserPaint and AllPaintingInWmPaint the background erase is skipped, so OnPaint
            // alone fills the client area from the object buffer.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void CopyBackGroud()
        {
            lock (m_Lock)
            {
                if (!isDisposing && GridBB != null)
                {
                    // Copies the grid into the main buffer, not to the screen; CopyChart and
                    // OnPaint carry it further.
                    GridBB.Render(drawingGraphics);
                }
            }
        }

        public void CopyChart()
        {
            lock (m_Lock)
            {
                if (!isDisposing && ObjectBB != null)
                {
                    // Renders the main buffer, grid included, over the object buffer, so anything
                    // drawn straight into ObjectBBGD before this call is painted over.
                    backbufferGraphics.Render(ObjectBBGD);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            lock (m_Lock)
            {
                // Checks the main buffer but renders the object buffer; RecreateBuffers allocates
                // both together, so they are either both null or both set.
                if (!isDisposing && backbufferGraphics != null)
                {               // draws the backbuffer to the control's graphics object
                    ObjectBB.Render(pe.Graphics); //描画する。
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Buffers are rebuilt before base raises SizeChanged, so handlers of that event
            // already see buffers of the new size.
            RecreateBuffers();
            base.OnSizeChanged(e);
        }

        private void RecreateBuffers()
        {
            // Skips calls made during construction and after Dispose has begun.
            if (!initializationComplete || isDisposing) { return; }
            // Inside the lock the maximum buffer is set one pixel larger than the control so each
            // Width by Height allocation fits in it, and Math.Max keeps every size at least 1. A
            // 300x200 control gets a 301x201 maximum and three 300x200 buffers, while a 0x0
            // control gets 1x1 buffers.
            lock (m_Lock)
            {
            // define best-case dimension for height and width of backbuffer
            backbufferContext.MaximumBuffer = new Size(Math.Max(Width + 1, 1), Math.Max(Height + 1, 1));

            // destroy old backbuffer
            if (backbufferGraphics != null)
            {
                // Old buffers are freed and replaced by fresh ones, so earlier drawing is gone,
                // which is why DoDrawWait repaints the object buffer at the end.
                backbufferGraphics.Dispose();
            }

            // allocate new backbuffer
            backbufferGraphics = backbufferContext.Allocate(CreateGraphics(), new Rectangle(0, 0, Math.Max(Width, 1), Math.Max(Height, 1)));

            // destroy old graphics object and retrieve new one, avoiding memory leak
            if (drawingGraphics != null)
            {
                // drawingGraphics still refers to the old buffer's Graphics; it is replaced by the
                // new buffer's Graphics below.
                drawingGraphics.Dispose();
            }

            // retrieve new drawing graphics
            drawingGraphics = backbufferGraphics.Graphics;

            if (GridBB != null)
            {
                GridBB.Dispose();
            }
            // allocate new backbuffer
            GridBB = backbufferContext.Allocate(CreateGraphics(), new Rectangle(0, 0, Math.Max(Width, 1), Math.Max(Height, 1)));

            if (GridBBGD != null)
            {
                GridBBGD.Dispose();
            }
            //Backbufferの描画オブジェクトの取得
            GridBBGD = GridBB.Graphics;

            if (ObjectBB != null)
            {
                ObjectBB.Dispose();
            }
            // allocate new backbuffer
            ObjectBB = backbufferContext.Allocate(CreateGraphics(), new Rectangle(0, 0, Math.Max(Width, 1), Math.Max(Height, 1)));

            if (ObjectBBGD != null)
            {
                ObjectBBGD.Dispose();
            }
            //Backbufferの描画オブジェクトの取得
            ObjectBBGD = ObjectBB.Graphics;
            // Anti-aliasing is set on the object and main buffers only; the grid buffer's Graphics
            // keeps its default smoothing.
            ObjectBBGD.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            drawingGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Runs inside the lock so the new object buffer already holds the wait message before
            // any paint can read it; Invalidate comes after the lock is released and triggers the
            // OnPaint that shows it.
            DoDrawWait();
            }
            Invalidate();
        }

        /// <summary>
        /// 配信指定待機画面描画
        /// </summary>
        public void DoDrawWait()
        {
            //キャンバスクリア
            ObjectBBGD.Clear(Color.White);
            //ブラシを生成
            Brush brush = new SolidBrush(Color.Blue);
            //キャンバスクリア
            ObjectBBGD.Clear(Color.White);
            // The fixed message is drawn at (10,10) in the configured subtitle font; no Invalidate
            // is issued here, so it appears on the next paint.
            string drawString = "Prepare to play mode";
            //描画フォントを作成
            Font f = Global.GetConfig().SubtitleFont;
            SizeF size = ObjectBBGD.MeasureString(drawString, f);

            //文字列を描画
            ObjectBBGD.DrawString(drawString, f, brush, 10, 10);

            //リソース破棄
            brush.Dispose();
        }

        /// <summary>
        /// 配信失敗表示
        /// </summary>
        public void DoDrawDataLoadingFailed()
        {
            // The culture is built from the name of the Japan member of MasterForm.Languages, so
            // the message is looked up for that culture whatever the thread's UI culture is.
            CultureInfo ci = new CultureInfo(MasterForm.Languages.Japan.ToString());
            //リソース読み込み
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032000));
            //国際化対応文字列取得
            string drawString = rm.GetString("DataLoadingFailed", ci);

            //キャンバスをクリア
            ObjectBBGD.Clear(Color.White);
            //ブラシを生成
            Brush brush = new SolidBrush(Color.Blue);
            //キャンバスをクリア
            ObjectBBGD.Clear(Color.White);
            //描画フォントを作成
            Font f = Global.GetConfig().SubtitleFont;
            SizeF size = ObjectBBGD.MeasureString(drawString, f);

            //文字列を描画
            ObjectBBGD.DrawString(drawString, f, brush, 10, 10);

            //リソース破棄
            brush.Dispose();
            // Unlike DoDrawWait, which relies on RecreateBuffers to invalidate, this requests its
            // own repaint so the message appears.
            Invalidate();
        }

        /// <summary>
        /// 利用リソース破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Set before any buffer is freed, so copy, paint and RecreateBuffers calls made
            // afterwards do nothing.
            isDisposing = true;

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // destroy old graphics object
                if (GridBBGD != null)
                {
                    // Each Graphics is freed before the buffer it came from, with the main buffer
                    // last.
                    GridBBGD.Dispose();
                }
                if (GridBB != null)
                {
                    GridBB.Dispose();
                }
                if (ObjectBBGD != null)
                {
                    ObjectBBGD.Dispose();
                }
                if (ObjectBB != null)
                {
                    ObjectBB.Dispose();
                }
                if (drawingGraphics != null)
                {
                    drawingGraphics.Dispose();
                }

                // destroy old backbuffer
                if (backbufferGraphics != null)
                {
                    backbufferGraphics.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region overrides

        /// <summary>
        /// The overrides in this region only forward to the base class, so attached event handlers
        /// still fire.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
        }

        #endregion

        #region ComponentDesigner generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
