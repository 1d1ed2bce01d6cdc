/*
 * Base for objects placed on a chart. It holds the state they share, such as the owning form, a
 * time and value position, visibility, selection and moving flags, and which line or text kind the
 * object is. It also declares virtual hooks for layout, status, drawing, hit testing and mouse
 * input. Every hook here does nothing or returns false, so a subclass that overrides none of them
 * is never visible, never hit and never takes a double click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Penguin.Forms;

namespace Penguin.AppCode.Chart
{
    public class cChartObject
    {
        #region public prop

        /// <summary>
        /// Stays null until the owner assigns it; nothing here sets it.
        /// </summary>
        public HRSFX032000 m_frm;

        /// <summary>
        /// Holds the object's creation time until something changes it.
        /// </summary>
        public DateTime m_DateTimePos = DateTime.Now;

        /// <summary>
        /// A new object starts active, selectable, movable and selected.
        /// </summary>
        public Boolean m_bIsActive = true;
      
        public Boolean m_bIsSelectAble = true;
      
        public Boolean m_bIsMoveAble = true;
      
        public Boolean m_bIsSelected = true;

        public int m_iID;
        public int m_iCurrecyPairIndex;
      
        public double m_dfValuePos;

        public Boolean m_bIsVisible;
      
        public Boolean m_bIsDeleteAble;
        public Boolean m_bIsMoving;

        public Boolean IsVerticalLine;
        public Boolean IsHorizontalLine;
        public Boolean IsTimeText;
        public Boolean IsValueText;

        public Boolean m_bIsLeftMouseDown;
        public int ChartMode = 1;

        private cChartDetailSetting mChartDetailSetting;

        public cChartDetailSetting ChartDetailSetting { get => mChartDetailSetting; set => mChartDetailSetting = value; }

        #endregion

        #region Public function
        public virtual bool IsVisible()
        {
            return false;
        }

        /// <summary>
        /// Receives the whole and inner area sizes, the origin, the value range _Min to _Max and
        /// the visible bar window _iStart and _iNum; the base keeps none of it.
        /// </summary>
        public virtual void UpDate(int _iChartMode, cChartCalc _Basic,

        double _AllWidth, double _AllHeight,
        double _Width, double _Height,
        double _X, double _Y,
        double _Min, double _Max,

        int _iStart, int _iNum, int _iMouseStatus,
        String _currencyPair
        )
        {
        }

        public virtual void UpdateStatus(int _iChartMode, DateTime _ViewFrom, DateTime _ViewTo, DateTime _From, DateTime _To,
        double _ViewMin, double _ViewMax,
        double _AtOpen, double _AtHi, double _AtLow, double _AtClo, String _currencyPair
        )
        {
        }

        public virtual void OnDraw(int _iChartMode, Graphics _Gd,
            double _AllWidth, double _AllHeight,
            double _Width, double _Height,
            double _X, double _Y,
            double _Min, double _Max,
            int _iStart, int _iNum
        )
        {

        }

        public virtual Boolean IsInRegion(PointF _Pos)
        {
            return false;
        }

        public virtual void OnDrawMoving(int _iChartMode)
        {

        }

        public virtual void OnMouseClick(MouseEventArgs e, int _iChartMode)
        {

        }

        /// <summary>
        /// The bool tells the caller whether the object took the double click; the base says it did
        /// not.
        /// </summary>
        public virtual bool OnMouseDoubleClick(MouseEventArgs e, int _iChartMode)
        {
            return false;
        }

        public virtual void OnMouseHover(System.EventArgs e, int _iChartMode)
        {

        }


        public virtual void OnMouseDown(MouseEventArgs e, int _iChartMode)
        {

        }

        public virtual void OnMouseUp(MouseEventArgs e, int _iChartMode)
        {

        }

        public virtual void OnMouseMove(MouseEventArgs e, int _iChartMode)
        {

        }

        public virtual void MouseLeave(EventArgs e, int _iChartMode)
        {

        }

        public virtual void MouseEnter(EventArgs e, int _iChartMode)
        {

        }

        #endregion
    }

}
