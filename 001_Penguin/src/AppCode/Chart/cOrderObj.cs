/*
 * Groups up to four related order entries into one chart marker object, and handles drawing them
 * and dragging them to change an order's price. GenSampleData builds these objects from the shared
 * order search list, filtering by symbol code and grouping by order id and order division. OnDraw
 * and DrawConnectLine filter the entries by type, price range, division, status and the draw mode,
 * then draw markers, connecting polylines, horizontal price lines and a live price label. A drag
 * runs CheckMouseDown, then CheckMouseMove calls, then at least one DrawConnectLine pass, then
 * CheckMouseUp. The draw pass turns the dragged y position into m_dfNewValue, which CheckMouseUp
 * compares with the stored price before opening the order change form. CheckMouseUp resets m_Sel,
 * m_IsAP, draggingDirection and the last slot.
 */
namespace Penguin.AppCode.Chart
{
	using Penguin.AppCode.Data;
	using Penguin.AppCode.Data.Setting;
	using Penguin.Data;
	using Penguin.Forms;
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Resources;
	using System.Windows.Forms;
	using SYLENEX002000 = Penguin.Forms.HRSFX002000;

    /// <summary>
    /// Marker object for one group of orders. Every drawing and mouse method walks m_arrOrderDetail
    /// in slot order, so the lowest slot wins a hit test, and slot 0 drives both the connect-line
    /// grouping and GetChangeOrderParas.
    /// </summary>
    public class cOrderObj : cChartObject
    { 
        /// <summary>
        /// Fixed at four slots by the constructor. The last slot also holds the drag copy while a
        /// marker is selected, so any entry stored there is replaced during a drag and put back on
        /// mouse-up.
        /// </summary>
        public cOrderInfo[] m_arrOrderDetail;
        /// <summary>
        /// The entry that was in the last slot when the first left press of a drag happened;
        /// CheckMouseUp writes it back. It is null when that slot was empty, for example when fewer
        /// than four entries were added.
        /// </summary>
        private cOrderInfo m_SavedLast;
        /// <summary>
        /// The copy being dragged, or null when no drag is active. Because it is a Copy() of the
        /// hit entry, dragging changes coordinates on the copy while the original keeps its place,
        /// and DrawConnectLine tells the two apart by reference.
        /// </summary>
        public cOrderInfo m_Sel;
        /// <summary>
        /// Offset from the cursor to the dragged image's left edge at press time (image x minus
        /// mouse x), added to each later mouse x so the image keeps its grip point. Example: an
        /// image at x 200 pressed at x 210 gives -10, and a mouse at 250 then puts the image at
        /// 240.
        /// </summary>
        public int m_relX;
        /// <summary>
        /// Same offset for y; CheckMouseDown updates it for order markers only when vertical moves
        /// are allowed.
        /// </summary>
        public int m_relY;
        /// <summary>
        /// Tooltip text of the last hit entry, or null after a hit test that found nothing.
        /// </summary>
        public string m_strToolTip;
        /// <summary>
        /// Cleared by drag moves made before an axis is locked and set by every move once a
        /// horizontal or vertical drag is under way.
        /// </summary>
        public bool m_IsTooltipVisible;
        /// <summary>
        /// True while the drag moves the trigger (activate price) marker instead of the order
        /// marker. It selects which coordinates CheckMouseMove updates, which y DrawConnectLine
        /// turns into a price, the label brush color, and whether CheckMouseUp writes activePrice
        /// or specifiedRate.
        /// </summary>
        public bool m_IsAP;

        /// <summary>
        /// Axis a drag is locked to. It stays None until the cursor has moved more than half the
        /// image size, and CheckMouseUp sets it back to None.
        /// </summary>
        private enum DirectionEnum
        {
            None,
            Horizontal,
            Vertical
        } 

        /// <summary>
        /// Stored as int and compared through casts in CheckMouseMove.
        /// </summary>
        private int draggingDirection = (int)DirectionEnum.None;
        /// <summary>
        /// When true, drags move markers only horizontally. CheckMouseIn and CheckMouseDown set it
        /// from the order type, division and sub id of the entries they check, not only the one
        /// under the cursor; after this initializer the class assigns only true to it.
        /// </summary>
        public bool isNotMoveVertical = false;

        /// <summary>
        /// Selects which order divisions are drawn. With None, OnDraw and DrawConnectLine draw no
        /// entry, because each branch that sets isDraw requires one of the other three modes.
        /// </summary>
        public enum DrawModes
        {
            None,
            OnlyOpenOrder,
            OnlyCloseOrder,
            OpenAndCloseOrder
        }
        /// <summary>
        /// Starts as None, so nothing is drawn until the DrawMode setter is called.
        /// </summary>
        private DrawModes drawMode = DrawModes.None;
        /// <summary>
        /// Write-only; the value is read only by the two drawing methods.
        /// </summary>
        public DrawModes DrawMode
        {
            set { drawMode = value; }
        }

        public bool m_bIsHightLight;

        /// <summary>
        /// Creates an active, visible object with four empty slots that AddInfo fills in order.
        /// </summary>
        public cOrderObj()
        {
            m_bIsActive = true;
            m_bIsVisible = true;
            m_arrOrderDetail = new cOrderInfo[4];

            for( int i = 0 ; i < m_arrOrderDetail.Length ; i++ )
            {
                m_arrOrderDetail[i] = null;
            }
        }

        /// <summary>
        /// Stores the entry in the first null slot. When all four slots are full the entry is
        /// dropped without notice, and passing null assigns null to an empty slot, which changes
        /// nothing.
        /// </summary>
        public void AddInfo( cOrderInfo _info )
        {
            for( int i = 0 ; i < m_arrOrderDetail.Length ; i++ )
            {
                if( m_arrOrderDetail[i] == null )
                {
                    m_arrOrderDetail[i] = _info;
                    return;
                }
            }
        }

        /// <summary>
        /// Draws the marker of each entry that passes three filters: order type other than 10,
        /// order price or activate price inside [_Min, _Max], and a division and status accepted by
        /// drawMode. Along the way it sets IsDrawObject and IsDrawAPObject, telling the entry which
        /// of its two markers is in range. int.Parse and double.Parse throw on non-numeric text, so
        /// OrderType, OrderDiv and every price that reaches a parse must hold numbers.
        /// </summary>
        public override void OnDraw( int _iChartMode, Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum )
        {
            // An inactive object draws nothing.
            if( m_bIsActive )
            {
                for( int i = 0; i < m_arrOrderDetail.Length; i++ )
                {

                    if( m_arrOrderDetail[i] != null )
                    {
                        // Entries of order type 10 are skipped here; DrawConnectLine skips them
                        // the same way.
                        if( int.Parse(m_arrOrderDetail[i].OrderData.OrderType) != 10 )
                        {
                            // The entry passes if at least one of its prices is visible. Example:
                            // with _Min 100 and _Max 110, an order price of 105.5 passes even when
                            // the activate price is 112. An order price equal to js.bta(310055) is
                            // not parsed, so only the activate price can let such an entry pass.
                            if( (m_arrOrderDetail[i].OrderData.OrderPrice != js.bta(310055) && double.Parse(m_arrOrderDetail[i].OrderData.OrderPrice) <= _Max && double.Parse(m_arrOrderDetail[i].OrderData.OrderPrice) >= _Min) ||
                                (!string.IsNullOrEmpty(m_arrOrderDetail[i].OrderData.ActivatePrice) && double.Parse(m_arrOrderDetail[i].OrderData.ActivatePrice) <= _Max && double.Parse(m_arrOrderDetail[i].OrderData.ActivatePrice) >= _Min))
                            {
                                // Records per marker whether it is in range; in the example above
                                // IsDrawObject becomes true and IsDrawAPObject false.
                                if( m_arrOrderDetail[i].OrderData.OrderPrice != js.bta(310055) && double.Parse( m_arrOrderDetail[i].OrderData.OrderPrice ) <= _Max && double.Parse( m_arrOrderDetail[i].OrderData.OrderPrice ) >= _Min )
                                {
                                    m_arrOrderDetail[i].IsDrawObject = true;
                                }
                                else
                                {
                                    m_arrOrderDetail[i].IsDrawObject = false;
                                }
                                
                                if( !string.IsNullOrEmpty(m_arrOrderDetail[i].OrderData.ActivatePrice) && double.Parse(m_arrOrderDetail[i].OrderData.ActivatePrice) <= _Max && double.Parse(m_arrOrderDetail[i].OrderData.ActivatePrice) >= _Min )
                                {
                                    m_arrOrderDetail[i].IsDrawAPObject = true;
                                }
                                else
                                {
                                    m_arrOrderDetail[i].IsDrawAPObject = false;
                                }

                                //the line is drawn or not depending on the selected draw mode
                                bool isDraw = false;

                                // Open-only mode accepts the open division with one of four status
                                // constants.
                                if (drawMode == DrawModes.OnlyOpenOrder
                                    && int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.OPEN)
                                {
                                    if (string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296420))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296404))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296327))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296332)))
                                    {
                                        isDraw = true;
                                    }
                                }

                                // Close-only mode accepts both the close and force-close
                                // divisions, with the same four statuses.
                                if (drawMode == DrawModes.OnlyCloseOrder)
                                {
                                    if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.CLOSE
                                        || int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.FORCECLOSE)
                                    {
                                        if (string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296420))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296404))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296327))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296332)))
                                        {
                                            isDraw = true;
                                        }
                                    }
                                }

                                // Both modes combined; an entry of any other division stays hidden
                                // in every mode.
                                if (drawMode == DrawModes.OpenAndCloseOrder)
                                {
                                    if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.OPEN)
                                    {
                                        if (string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296420))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296404))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296327))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296332)))
                                        {
                                            isDraw = true;
                                        }
                                    }

                                    if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.CLOSE
                                        || int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.FORCECLOSE)
                                    {
                                        if (string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296420))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296404))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296327))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296332)))
                                        {
                                            isDraw = true;
                                        }
                                    }
                                }
                                
                                if (isDraw)
                                {
                                    // The entry draws itself with the same viewport and range
                                    // arguments this method received.
                                    m_arrOrderDetail[i].OnDraw(_iChartMode, _Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum);
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the lines between and across entries and, during a drag, the live price label of
        /// the selected copy. It filters by type and draw mode like OnDraw but with its own four
        /// status constants and no price range test. For each accepted entry other than m_Sel it
        /// computes geometry, adds a point to a polyline and redraws it; for m_Sel it converts the
        /// dragged y into a price, stores it in m_dfNewValue and draws it as text. _DecimalNumber
        /// sets that price's decimals.
        /// </summary>
        public void DrawConnectLine( int _iChartMode, Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalNumber )
        {

            // Lines are drawn without smoothing; the final line sets AntiAlias rather than the
            // mode the graphics had on entry.
            _Gd.SmoothingMode = SmoothingMode.None;

            if (m_bIsActive)
            {
                //20180707 collecting all points for line on opened or on closed
                System.Collections.ArrayList arrConnectPoint = new ArrayList();
                // arrConnectPoint collects order marker points for the polyline; arrConnectPoint2
                // collects trigger marker points.
                System.Collections.ArrayList arrConnectPoint2 = new System.Collections.ArrayList();
                for (int i = 0; i < m_arrOrderDetail.Length; i++)
                {
                    if (m_arrOrderDetail[i] != null)
                    {
                        if (int.Parse(m_arrOrderDetail[i].OrderData.OrderType) != 10)
                        {
                            bool isDraw = false;
                            // Label brush: the entry's background color, or its trigger color
                            // whenever a trigger marker is being dragged, since m_IsAP is
                            // object-wide.
                            Brush backBrush = new SolidBrush(m_arrOrderDetail[i].bgColor);
                            if (m_IsAP)
                            {
                                backBrush =new SolidBrush( m_arrOrderDetail[i].bgTriggerColor);
                            }

                            if (drawMode == DrawModes.OnlyOpenOrder 
                                && int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.OPEN)
                            {
                                if (string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296033))
                                    || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296044))
                                    || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(310090))
                                    || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(310068)))
                                {
                                    isDraw = true;
                                }
                            }

                            if (drawMode == DrawModes.OnlyCloseOrder)
                            {
                                if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.CLOSE
                                    || int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.FORCECLOSE)
                                {
                                    if (string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296033))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296044))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(310090))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(310068)))
                                    {
                                        isDraw = true;
                                    }
                                }
                            }

                            if (drawMode == DrawModes.OpenAndCloseOrder)
                            {
                                if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.OPEN)
                                {
                                    if (string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296033))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296044))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(310090))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(310068)))
                                    {
                                        isDraw = true;
                                    }
                                }

                                if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.CLOSE
                                    || int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.FORCECLOSE)
                                {
                                    if (string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296033))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(296044))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(310090))
                                        || string.Equals(m_arrOrderDetail[i].OrderData.OrderStatus, js.bta(310068)))
                                    {
                                        isDraw = true;
                                    }
                                }
                            }

                            // Stays null unless this entry added a polyline point, and the
                            // polyline is drawn only with a non-null pen.
                            Pen curpen = null;

                            // The check below compares references: the drag copy in the last slot
                            // is m_Sel, while the original it was copied from is a different
                            // object and is still drawn as a normal entry at its old place.
                            // CalcGeometric is called only for non-selected entries, so the copy's
                            // position comes from CheckMouseMove.
                            if (isDraw)
                            {
                                //setting order line for not selected order
                                if (m_arrOrderDetail[i] != m_Sel)
                                {
                                    //order calculation
                                    m_arrOrderDetail[i].CalcGeometric(_iChartMode, _Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum);

                                    //checking for the order's div is the same as first order for now.
                                    if (m_arrOrderDetail[i].OrderData.OrderDiv == m_arrOrderDetail[0].OrderData.OrderDiv)
                                    {
                                        // Entries whose division matches slot 0 extend the
                                        // polyline. Entries whose order price equals
                                        // js.bta(310055) add no point and leave curpen null.
                                        if (m_arrOrderDetail[i].OrderData.OrderPrice != js.bta(310055))
                                        {
                                            if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.FORCECLOSE
                                                || int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.CLOSE)
                                            {
                                                // Close and force-close points are shifted left from
                                                // m_dfX by half the image width, right by a seventh
                                                // of it, then 1.5 further left. If the width is an
                                                // integer such as 28, that is -14 + 4 - 1.5, so 11.5
                                                // pixels left. Other divisions sit 1.5 pixels left
                                                // of m_dfX.
                                                arrConnectPoint.Add(new PointF((float)m_arrOrderDetail[i].m_dfX - (m_arrOrderDetail[i].m_Image.Width / 2) + (m_arrOrderDetail[i].m_Image.Width / 7) - 1.5f, (float)m_arrOrderDetail[i].m_dfY));
                                            }
                                            else
                                            {
                                                arrConnectPoint.Add(new PointF((float)m_arrOrderDetail[i].m_dfX - 1.5f, (float)m_arrOrderDetail[i].m_dfY));
                                            }

                                            // The pen is the entry's connectlinePen, which is
                                            // disposed at the end of this entry's pass.
                                            curpen = m_arrOrderDetail[i].connectlinePen;
                                        }

                                    }
                                    else if (i == 1)
                                    {
                                        // When slot 1 differs in division from slot 0, slot 0's
                                        // point is discarded and the polyline starts again from
                                        // slot 1.
                                        arrConnectPoint.Clear();

                                        if (m_arrOrderDetail[i].OrderData.OrderPrice != js.bta(310055))
                                        {
                                            if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.FORCECLOSE
                                                || int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.CLOSE)
                                            {
                                                arrConnectPoint.Add(new PointF((float)m_arrOrderDetail[i].m_dfX - (m_arrOrderDetail[i].m_Image.Width / 2) + (m_arrOrderDetail[i].m_Image.Width / 7) - 1.5f, (float)m_arrOrderDetail[i].m_dfY));
                                            }
                                            else
                                            {
                                                arrConnectPoint.Add(new PointF((float)m_arrOrderDetail[i].m_dfX - 1.5f, (float)m_arrOrderDetail[i].m_dfY));
                                            }

                                            //20180707 curpen is orderinfo's connectlinePen
                                            curpen = m_arrOrderDetail[i].connectlinePen;
                                        }
                                    }
                                    else if (i > 1 && m_arrOrderDetail[i].OrderData.OrderDiv == m_arrOrderDetail[i - 1].OrderData.OrderDiv)
                                    {
                                        // From slot 2 on, an entry that differs from slot 0
                                        // extends the polyline only when its division matches the
                                        // previous slot. Example with divisions A, B, B, A in
                                        // slots 0 to 3: slot 0 starts the line, slot 1 restarts
                                        // it, slot 2 extends it by matching slot 1, and slot 3
                                        // extends it through the first branch by matching slot 0.
                                        if (m_arrOrderDetail[i].OrderData.OrderPrice != js.bta(310055))
                                        {
                                            if (int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.FORCECLOSE
                                                || int.Parse(m_arrOrderDetail[i].OrderData.OrderDiv) == (int)OrderSetting.FORDERDIV.CLOSE)
                                            {
                                                arrConnectPoint.Add(new PointF((float)m_arrOrderDetail[i].m_dfX - (m_arrOrderDetail[i].m_Image.Width / 2) + (m_arrOrderDetail[i].m_Image.Width / 7) - 1.5f, (float)m_arrOrderDetail[i].m_dfY));
                                            }
                                            else
                                            {
                                                arrConnectPoint.Add(new PointF((float)m_arrOrderDetail[i].m_dfX - 1.5f, (float)m_arrOrderDetail[i].m_dfY));
                                            }

                                            curpen = m_arrOrderDetail[i].connectlinePen;
                                        }
                                    }

                                    // Needs at least two points and this entry's isDrawLine. The
                                    // polyline is redrawn each time it grows, so three collected
                                    // points draw it twice, the second time over the first.
                                    if (arrConnectPoint.Count > 1 && m_arrOrderDetail[i].isDrawLine && curpen != null)
                                    {
                                        PointF[] ppoints = new PointF[arrConnectPoint.Count];
                                        arrConnectPoint.CopyTo(ppoints);
                                        _Gd.DrawLines(curpen, ppoints);
                                    }

                                    if (!string.IsNullOrEmpty(m_arrOrderDetail[i].OrderData.ActivatePrice))
                                    {
                                        // Trigger marker points are collected only for entries
                                        // that have an activate price.
                                        arrConnectPoint2.Add(new PointF((float)m_arrOrderDetail[i].m_dfAPX - 1.5f, (float)m_arrOrderDetail[i].m_dfAPY));
                                    }
                                }
                                //setting order line for selected order
                                else
                                {
                                    // Converts the selected copy's y, taken relative to the plot
                                    // top _Y, into a price rounded to _DecimalNumber digits; when
                                    // a trigger is dragged, the trigger y is used instead.
                                    double dValue = xutil.MapYToValue(_Min, _Max, _Height, (m_arrOrderDetail[i].m_dfY - _Y), true, _DecimalNumber);
                                    if (m_IsAP)
                                    {
                                        dValue = xutil.MapYToValue(_Min, _Max, _Height, (m_arrOrderDetail[i].m_dfAPY - _Y), true, _DecimalNumber);
                                    }

                                    // m_dfNewValue is the value CheckMouseUp compares against the
                                    // stored price; m_bIsMoving marks the copy as being dragged.
                                    m_arrOrderDetail[i].m_dfNewValue = dValue;
                                    m_arrOrderDetail[i].m_bIsMoving = true;

                                    // Example: _DecimalNumber 3 and a value of 109.12345 build the
                                    // format "{0:F3}" and give "109.123".
                                    string strValue = string.Format("{0:F" + _DecimalNumber.ToString() + "}", dValue);

                                    Font text_font = ThemeManager.GetInstance().ChartFont;

                                    //20180707 measure the drawing letter size
                                    SizeF size = _Gd.MeasureString(strValue, text_font);
                                    // The offsets below come from measuring with the theme chart
                                    // font, while the text is drawn in a 7.2 point font of the
                                    // same family and style.
                                    text_font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (float)7.2, ThemeManager.GetInstance().ChartFont.Style);


                                    //20180707 drawing order
                                    if (!m_IsAP)
                                    {
                                        if (m_arrOrderDetail[i].OrderData.OrderPrice != js.bta(310055))
                                        {
                                            // The label sits left of the image by the measured
                                            // text width and above the marker's y by one and a
                                            // half text heights, and only when the order price is
                                            // not js.bta(310055).
                                            _Gd.DrawString(strValue, text_font, backBrush, (float)(m_arrOrderDetail[i].m_iImgX - size.Width), (float)(m_arrOrderDetail[i].m_dfY - size.Height * 1.5));
                                        }
                                    }
                                    else
                                    {
                                        // In trigger mode the label is placed beside the trigger
                                        // image, with no check on the order price.
                                        _Gd.DrawString(strValue, text_font, backBrush, (float)(m_arrOrderDetail[i].m_iAPImgX - size.Width), (float)(m_arrOrderDetail[i].m_dfAPY - size.Height * 1.5));
                                    }

                                    // The brush is released once the label is drawn.
                                    backBrush.Dispose();
                                }


                                //20180707 order price or active price line drawing
                                if (m_arrOrderDetail[i].m_dfY > _Y
                                    && m_arrOrderDetail[i].isDrawLine)
                                {
                                    // Horizontal line across the full plot width at the order y,
                                    // drawn only below the plot top _Y and when the entry's
                                    // isDrawLine is set.
                                    _Gd.DrawLine(m_arrOrderDetail[i].linePen,
                                        (float)_X,
                                        (float)m_arrOrderDetail[i].m_dfY,
                                        (float)(_X + _Width),
                                        (float)m_arrOrderDetail[i].m_dfY);
                                }

                                if (m_arrOrderDetail[i].m_dfAPY > _Y
                                    && !string.IsNullOrEmpty(m_arrOrderDetail[i].OrderData.ActivatePrice)
                                    && string.IsNullOrEmpty(m_arrOrderDetail[i].OrderData.ActivateDateTime)
                                    && m_arrOrderDetail[i].isDrawLineTrigger)
                                {
                                    // Trigger line, drawn only while an activate price is set and
                                    // ActivateDateTime is empty, below _Y, and when
                                    // isDrawLineTrigger is set.
                                    _Gd.DrawLine(m_arrOrderDetail[i].activePricePen,
                                        (float)_X,
                                        (float)m_arrOrderDetail[i].m_dfAPY,
                                        (float)(_X + _Width),
                                        (float)m_arrOrderDetail[i].m_dfAPY);
                                }

                            }

                            // Releases the pen chosen for this entry's polyline.
                            if (curpen != null)
                            {
                                curpen.Dispose();
                            }
                        }

                        // These disposals run for every non-null entry, including type 10 entries
                        // and entries filtered out by the draw mode.
                        if (m_arrOrderDetail[i].linePen != null)
                        {
                            m_arrOrderDetail[i].linePen.Dispose();
                        }
                        if (m_arrOrderDetail[i].connectlinePen != null)
                        {
                            m_arrOrderDetail[i].connectlinePen.Dispose();
                        }
                        if (m_arrOrderDetail[i].activePricePen != null)
                        {
                            m_arrOrderDetail[i].activePricePen.Dispose();
                        }
                    }
                }
            }

            _Gd.SmoothingMode = SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Returns true for the first entry, in slot order, whose order marker contains (x, y), and
        /// keeps that entry's tooltip in m_strToolTip; otherwise returns false with the tooltip
        /// null. While scanning it sets isNotMoveVertical for IFD entries, and for entries of type
        /// 10, 11 or 12 that have division "3" or a take-profit or stop sub id, among the entries
        /// it checks up to the hit.
        /// </summary>
        public bool CheckMouseIn( int x, int y )
        {
            // Cleared first so a miss leaves no stale tooltip.
            m_strToolTip = null;

            for( int i = 0; i < m_arrOrderDetail.Length; i++ )
            {
                if( m_arrOrderDetail[i] != null )
                {
                    // IFD entries lock vertical movement regardless of the division and sub id
                    // rules below.
                    if (m_arrOrderDetail[i].OrderData.OrderType == ((int)OrderSetting.FORDERTYPE.IFD).ToString()) //IFD.LIMIT 
                    {
                        isNotMoveVertical = true;
                    }
                    else
                    {
                        if (m_arrOrderDetail[i].OrderData.OrderDiv == "3")
                        {
                            if (m_arrOrderDetail[i].OrderData.OrderType == "10"
                                || m_arrOrderDetail[i].OrderData.OrderType == "11"
                                || m_arrOrderDetail[i].OrderData.OrderType == "12")
                            {
                                isNotMoveVertical = true;
                            }
                        }

                        // Both take-profit sub id values are checked, and both stop sub id values
                        // below.
                        if (m_arrOrderDetail[i].OrderData.OrderSubId == ((int)OrderSetting.FORDERSUBID.TAKE_PROFIT_ORDER).ToString()
                            || m_arrOrderDetail[i].OrderData.OrderSubId == ((int)OrderSetting.FORDERSUBID.TAKE_PROFIT_ORDER2).ToString())
                        {
                            if (m_arrOrderDetail[i].OrderData.OrderType == "10"
                                || m_arrOrderDetail[i].OrderData.OrderType == "11"
                                || m_arrOrderDetail[i].OrderData.OrderType == "12")
                            {
                                isNotMoveVertical = true;
                            }
                        }

                        if (m_arrOrderDetail[i].OrderData.OrderSubId == ((int)OrderSetting.FORDERSUBID.STOP_ORDER).ToString()
                            || m_arrOrderDetail[i].OrderData.OrderSubId == ((int)OrderSetting.FORDERSUBID.STOP_ORDER2).ToString())
                        {
                            if (m_arrOrderDetail[i].OrderData.OrderType == "10"
                                || m_arrOrderDetail[i].OrderData.OrderType == "11"
                                || m_arrOrderDetail[i].OrderData.OrderType == "12")
                            {
                                isNotMoveVertical = true;
                            }
                        }

                    }

                    // The hit test runs after the flag update, so the hit entry's own rules are
                    // applied too.
                    if( m_arrOrderDetail[i].IsMouseIn( x, y ) )
                    {
                        m_strToolTip = m_arrOrderDetail[i].GetToolTip();
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same first-hit rule for trigger markers, with the tooltip from GetAPToolTip; this method
        /// leaves isNotMoveVertical unchanged.
        /// </summary>
        public bool CheckMouseInAP( int x, int y )
        {
            m_strToolTip = null;

            for( int i = 0; i < m_arrOrderDetail.Length; i++ )
            {
                if( m_arrOrderDetail[i] != null && m_arrOrderDetail[i].IsMouseInAP( x, y ) )
                {
                    m_strToolTip = m_arrOrderDetail[i].GetAPToolTip();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// With no drag active it only hit-tests, order markers first and then trigger markers, and
        /// returns whether the cursor is over one. During a drag it moves m_Sel's image and centre
        /// coordinates and returns false. The first moves lock an axis; later moves follow only
        /// that axis.
        /// </summary>
        public bool CheckMouseMove( int x, int y )
        {
            bool bSelect = false;
            if( m_Sel != null )
            {
                switch( draggingDirection )
                {
                    // Axis lock: m_relX + x is where the image's left edge would go, so its
                    // distance from the image's still unmoved position is the cursor travel since
                    // the press. Example with a 20 by 16 image: 12 right and 3 down locks
                    // horizontal (12 > 3 and 12 > 10); 5 right and 9 down locks vertical (9 > 8);
                    // 4 right and 5 down locks nothing.
                    case (int)DirectionEnum.None:
                        if( m_IsAP )
                        {
                            int imgDiffX = Math.Abs( Math.Abs( m_relX + x ) - Math.Abs( m_Sel.m_iAPImgX ) );
                            int imgDiffY = Math.Abs( Math.Abs( m_relY + y ) - Math.Abs( m_Sel.m_iAPImgY ) );
                            if( imgDiffX > imgDiffY && imgDiffX > m_Sel.GetImageToDraw().Width / 2 )
                            {
                                m_Sel.m_iAPImgX = m_relX + x;
                                // The centre x is the image's left edge plus half its width; the
                                // drawing code reads these centre coordinates.
                                m_Sel.m_dfAPX = m_Sel.m_iAPImgX + m_Sel.GetImageToDraw().Width / 2;
                                draggingDirection = (int)DirectionEnum.Horizontal;
                            }
                            else if( imgDiffY > m_Sel.GetImageToDraw().Height / 2 )
                            {
                                // With vertical moves locked the axis still becomes Vertical, so a
                                // drag that starts vertically leaves the marker frozen until mouse
                                // up.
                                if( !isNotMoveVertical )
                                {
                                    m_Sel.m_iAPImgY = m_relY + y;
                                    m_Sel.m_dfAPY = m_Sel.m_iAPImgY + m_Sel.GetImageToDraw().Height / 2;
                                }
                                draggingDirection = (int)DirectionEnum.Vertical;
                            }
                        }
                        else
                        {
                            int imgDiffX = Math.Abs( Math.Abs( m_relX + x ) - Math.Abs( m_Sel.m_iImgX ) );
                            int imgDiffY = Math.Abs( Math.Abs( m_relY + y ) - Math.Abs( m_Sel.m_iImgY ) );
                            if( imgDiffX > imgDiffY && imgDiffX > m_Sel.GetImageToDraw().Width / 2 )
                            {
                                m_Sel.m_iImgX = m_relX + x;
                                // Same centre calculation for the order marker.
                                m_Sel.m_dfX = m_Sel.m_iImgX + m_Sel.GetImageToDraw().Width / 2;
                                draggingDirection = (int)DirectionEnum.Horizontal;
                            }
                            else if( imgDiffY > m_Sel.GetImageToDraw().Height / 2 )
                            {
                                if( !isNotMoveVertical )
                                {
                                    m_Sel.m_iImgY = m_relY + y;
                                    m_Sel.m_dfY = m_Sel.m_iImgY + m_Sel.GetImageToDraw().Height / 2;
                                }
                                draggingDirection = (int)DirectionEnum.Vertical;
                            }
                        }
                        // The tooltip stays hidden while no axis is locked.
                        m_IsTooltipVisible = false;
                        break;
                    // Only x follows the cursor; y keeps the value from before the drag.
                    case (int)DirectionEnum.Horizontal:
                        if( m_IsAP )
                        {
                            m_Sel.m_iAPImgX = m_relX + x;
                            m_Sel.m_dfAPX = m_Sel.m_iAPImgX + m_Sel.GetImageToDraw().Width / 2;
                        }
                        else
                        {
                            m_Sel.m_iImgX = m_relX + x;
                            m_Sel.m_dfX = m_Sel.m_iImgX + m_Sel.GetImageToDraw().Width / 2;
                        }
                        m_IsTooltipVisible = true;
                        break;
                    // Only y follows the cursor, and only while vertical moves are allowed.
                    case (int)DirectionEnum.Vertical:
                        if( m_IsAP )
                        {
                            if( !isNotMoveVertical )
                            {
                                m_Sel.m_iAPImgY = m_relY + y;
                                m_Sel.m_dfAPY = m_Sel.m_iAPImgY + m_Sel.GetImageToDraw().Height / 2;
                            }
                        }
                        else
                        {
                            if( !isNotMoveVertical )
                            {
                                m_Sel.m_iImgY = m_relY + y;
                                m_Sel.m_dfY = m_Sel.m_iImgY + m_Sel.GetImageToDraw().Height / 2;
                            }
                        }
                        m_IsTooltipVisible = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // No drag active: the return value reports a hover over an order or trigger
                // marker.
                bSelect = CheckMouseIn( x, y );
                if( !bSelect )
                {
                    bSelect = CheckMouseInAP( x, y );
                }
            }

            return bSelect;
        }

        /// <summary>
        /// On a left press, finds the first entry whose order marker is hit and drawable
        /// (isDrawOrder), or else whose trigger marker is hit and drawable (isDrawTrigger), and
        /// starts a drag on a Copy() of it placed in the last slot. A left press that hits nothing
        /// only refreshes m_SavedLast and may set isNotMoveVertical; other buttons change nothing.
        /// </summary>
        public void CheckMouseDown( int x, int y, MouseButtons _btn )
        {
            if( _btn == MouseButtons.Left )
            {
                if( m_Sel == null )
                {
                    // Saved only when no drag is active, so a second press during a drag cannot
                    // store the drag copy as the slot's original entry.
                    m_SavedLast = m_arrOrderDetail[m_arrOrderDetail.Length - 1];
                }
                for( int i = 0; i < m_arrOrderDetail.Length; i++ )
                {
                    if( m_arrOrderDetail[i] != null )
                    {
                        // Same vertical-lock rules as CheckMouseIn, without the take-profit and
                        // stop sub id checks.
                        if (m_arrOrderDetail[i].OrderData.OrderType == ((int)OrderSetting.FORDERTYPE.IFD).ToString()) //IFD.LIMIT 
                        {
                            isNotMoveVertical = true;
                        }
                        else if (m_arrOrderDetail[i].OrderData.OrderDiv == "3")
                        {
                            if (m_arrOrderDetail[i].OrderData.OrderType == "10"
                            || m_arrOrderDetail[i].OrderData.OrderType == "11"
                            || m_arrOrderDetail[i].OrderData.OrderType == "12")
                            {
                                isNotMoveVertical = true;
                            }
                        }

                        // Within one entry the order marker takes priority over the trigger
                        // marker.
                        if( m_arrOrderDetail[i].IsMouseIn( x, y ) && m_arrOrderDetail[i].isDrawOrder )
                        {
                            m_Sel = m_arrOrderDetail[i].Copy();
                            m_Sel.m_bIsSel = true;
                            m_relX = m_Sel.m_iImgX - x;
                            if( !isNotMoveVertical )
                            {
                                m_relY = m_Sel.m_iImgY - y;
                            }
                            // The copy replaces whatever the last slot held; m_SavedLast keeps
                            // that entry for CheckMouseUp.
                            m_arrOrderDetail[m_arrOrderDetail.Length - 1] = m_Sel;
                            m_IsAP = false;
                            return;
                        }
                        else if( m_arrOrderDetail[i].IsMouseInAP( x, y ) && m_arrOrderDetail[i].isDrawTrigger )
                        {
                            m_Sel = m_arrOrderDetail[i].Copy();
                            m_Sel.m_bIsSel = true;
                            m_relX = m_Sel.m_iAPImgX - x;
                            // For trigger drags both offsets are set even when vertical moves are
                            // locked.
                            m_relY = m_Sel.m_iAPImgY - y;
                            m_arrOrderDetail[m_arrOrderDetail.Length - 1] = m_Sel;
                            m_IsAP = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds change-order parameters for the order in slot 0, pairing every OrderParas
        /// returned for its order id with the parent position's parameters. Slot 0 must be filled.
        /// Returns null when createOrderParas returns null. Unlike CheckMouseUp, it neither sets
        /// isChange nor writes a new price.
        /// </summary>
        public ChangeOrderParas GetChangeOrderParas()
        {
            System.Collections.Generic.Dictionary<string, OrderParas> where = Penguin.AppCode.Data.Collection.RawOrderList.Instance().createOrderParas(m_arrOrderDetail[0].OrderData.OrderId);
            PositionParas parentPosition = Penguin.AppCode.Data.Collection.RawPosition.getPosParas(m_arrOrderDetail[0].OrderData.PositionId, false);
            System.Collections.Generic.List<OrderParas> orderParasList = new System.Collections.Generic.List<OrderParas>();
            ChangeOrderParas changeOrderParas = null;
            if (where != null)
            {
                foreach (string dictKey in where.Keys)
                {
                    // Parameters are listed in the dictionary's key enumeration order.
                    orderParasList.Add(where[dictKey]);
                }
                changeOrderParas = new ChangeOrderParas(parentPosition, orderParasList);
            }
            return changeOrderParas;
        }

        //No ASK page open when price has not changed.
        public void CheckMouseUp( MasterForm parent )
        {
            // Ends a drag. When the copy has an order id and sub id, it records its x positions as
            // ratios in the shared chart settings, then finds the matching entry and, if the
            // dragged price differs and is non-zero, builds change-order parameters and shows the
            // HRSFX061000 form. parent must be an HRSFX032000, since the cast reads its chartStd
            // width. The drag state is reset at the end whatever happened.
            if( m_Sel != null )
            {
                bool validPos;

                if (!string.IsNullOrEmpty(m_Sel.OrderData.OrderId) && !string.IsNullOrEmpty(m_Sel.OrderData.OrderSubId))
                {
                    // Example: with chartStd 768 pixels wide the divisor is 768 - 63 - 5 = 700, so
                    // an image x of 350 stores a ratio of 0.5. The trigger ratio uses the same
                    // divisor.
                    double PriceRatio = (double)m_Sel.m_iImgX / (((HRSFX032000)parent).chartStd.Width - 63 - 5);
                    double ATPriceRatio = (double)m_Sel.m_iAPImgX / (((HRSFX032000)parent).chartStd.Width - 63 - 5);

                    OrderSearch orderSearchDto = default(OrderSearch);
                    validPos = false;
                    //search if any exist
                    if (PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList == null)
                    {
                        // The list is created on first use so the search below can run.
                        PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList = new System.Collections.Generic.List<OrderSearch>();
                    }
                    for (int i = 0; i < PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList.Count; i++)
                    {
                        var item = PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList[i];
                        if (!string.IsNullOrEmpty(item.OrderId) && item.OrderId.Equals(m_Sel.OrderData.OrderId)
                            && !string.IsNullOrEmpty(item.OrderSubId) && item.OrderSubId.Equals(m_Sel.OrderData.OrderSubId))
                        {
                            // The matching item gets the new ratios, and writing it back at index
                            // i keeps the change in the list whether OrderSearch is a class or a
                            // struct.
                            orderSearchDto = item;
                            orderSearchDto.RatioImgAPX = ATPriceRatio.ToString();
                            orderSearchDto.RatioImgX = PriceRatio.ToString();
                            PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList[i] = orderSearchDto;
                            validPos = true;
                            break;
                        }
                    }

                    //valid position becomes true if there is orderId and orderSubId in the list
                    //if valid position is true, x coordiners are replaced
                    if (!validPos)
                    {
                        // No item yet for this order id and sub id pair, so the order's own data
                        // is appended with the ratios; the list holds one item per pair.
                        orderSearchDto = m_Sel.OrderData;
                        orderSearchDto.RatioImgAPX = ATPriceRatio.ToString();
                        orderSearchDto.RatioImgX = PriceRatio.ToString();
                        PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList.Add(orderSearchDto);
                    }
                }

                // Slots are scanned from 0, so an earlier slot with the same ids is found before
                // the drag copy in the last slot.
                for ( int i = 0; i < m_arrOrderDetail.Length; i++ )
                {
                    if( m_arrOrderDetail[i] != null )
                    {
                        if( !string.IsNullOrEmpty( m_Sel.OrderData.OrderId ) 
                            && !string.IsNullOrEmpty( m_Sel.OrderData.OrderSubId ) 
                            && m_Sel.OrderData.OrderId.Equals( m_arrOrderDetail[i].OrderData.OrderId ) 
                            && m_Sel.OrderData.OrderSubId.Equals (m_arrOrderDetail[i].OrderData.OrderSubId))
                        {
                            // Proceeds when the new value is non-zero and differs from the order
                            // price, or, during a trigger drag, differs from a set activate price.
                            // Example: order price 105.5 and new value 105.5 in an order drag
                            // opens nothing, and a new value of 0 never opens anything. The new
                            // value is converted to text and parsed back before each comparison.
                            if ((double.Parse(m_arrOrderDetail[i].OrderData.OrderPrice) !=
                                    double.Parse(m_Sel.m_dfNewValue.ToString()))
                                        && double.Parse(m_Sel.m_dfNewValue.ToString()) != 0
                                 || (m_IsAP && (!string.IsNullOrEmpty(m_arrOrderDetail[i].OrderData.ActivatePrice) &&
                                     double.Parse(m_arrOrderDetail[i].OrderData.ActivatePrice) !=
                                     double.Parse(m_Sel.m_dfNewValue.ToString()))
                                     && double.Parse(m_Sel.m_dfNewValue.ToString()) != 0))
                            {
                                // Parameters for every sub order of this order id, plus the parent
                                // position.
                                System.Collections.Generic.Dictionary<string, OrderParas> where = Penguin.AppCode.Data.Collection.RawOrderList.Instance().createOrderParas(m_arrOrderDetail[i].OrderData.OrderId);
                                PositionParas parentPosition = Penguin.AppCode.Data.Collection.RawPosition.getPosParas(m_arrOrderDetail[i].OrderData.PositionId, false);
                                System.Collections.Generic.List<OrderParas> orderParasList = new System.Collections.Generic.List<OrderParas>();
                                if (where != null)
                                {
                                    foreach (string dictKey in where.Keys)
                                    {
                                        OrderParas or = where[dictKey];
                                        // Only the parameters whose key equals the dragged sub id
                                        // receive the new price; the others are passed on
                                        // unchanged.
                                        if (dictKey == m_Sel.OrderData.OrderSubId)
                                        {
                                            if (!m_IsAP)
                                            {
                                                double zeroVal = 0;
                                                // Negative values become 0, and the format's digit
                                                // count comes from the currency pair's effective
                                                // decimals; the trigger price below is not clamped.
                                                var specifiedVal = (m_Sel.m_dfNewValue > 0) ? m_Sel.m_dfNewValue : zeroVal;
                                                or.specifiedRate = string.Format(xutil.doCreateParserFormatDoubleToString(xutil.getDecimalEffectiveDigit(or.currencyPair, false)), specifiedVal);
                                            }
                                            else
                                            {
                                                or.activePrice = string.Format(xutil.doCreateParserFormatDoubleToString(xutil.getDecimalEffectiveDigit(or.currencyPair, false)), m_Sel.m_dfNewValue);
                                            }
                                        }
                                        orderParasList.Add(where[dictKey]);
                                    }
                                }
                                ChangeOrderParas changeOrderParas = null;
                                if (where != null)
                                {
                                    changeOrderParas = new ChangeOrderParas(parentPosition, orderParasList);
                                    // Marks the parameters as a change request, which
                                    // GetChangeOrderParas does not do.
                                    changeOrderParas.isChange = true;

                                    //20171103 BID/ASK ORDER IS NOT AVAILABLE LOGIC
                                    bool readyToRate = false;
                                    if (changeOrderParas != null)
                                    {
                                        // Looks for any parameter with execution condition 17.
                                        for (int j = 0; j < changeOrderParas.ListOrderParas.Count; j++)
                                        {
                                            if (changeOrderParas.ListOrderParas[j].executionCondition == 17) { readyToRate = true; break; }
                                        }
                                    }

                                    // When such a parameter exists and BidAskStop is 2, a message
                                    // from the order resources is shown instead of the form and
                                    // the scan stops; the drag is still reset below.
                                    if (readyToRate && OperationSetting.Instance().BidAskStop == 2)
                                    {
                                        ResourceManager msgrm = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                                        CommonUtility.ShowMessage(msgrm.GetString("37264", Workspace.Parent.Culture), js.bta(309721), string.Format(msgrm.GetString("18033", Workspace.Parent.Culture), Environment.NewLine), Workspace.Parent);
                                        break;
                                    }

                                    var sylenex061000 = new HRSFX061000(changeOrderParas);

                                    // The form is owned by the workspace parent when m_frm is
                                    // attached, otherwise by m_frm.
                                    if (m_frm.Attached)
                                    {
                                        sylenex061000.Owner = (SYLENEX002000)Workspace.Parent;
                                    }
                                    else
                                    {
                                        sylenex061000.Owner = m_frm;
                                    }
                                    // A second check in decimal against the price being dragged: a
                                    // trigger drag leaving the activate price equal opens no form,
                                    // even if the first test passed on the order price.
                                    if (m_IsAP)
                                    {
                                        if (decimal.Parse(m_arrOrderDetail[i].OrderData.ActivatePrice) != decimal.Parse(m_Sel.m_dfNewValue.ToString()))
                                        {
                                            HRSFX061000.ShowInstance(sylenex061000);
                                        }
                                    }
                                    else
                                    {
                                        if (decimal.Parse(m_arrOrderDetail[i].OrderData.OrderPrice) != decimal.Parse(m_Sel.m_dfNewValue.ToString()))
                                        {
                                            HRSFX061000.ShowInstance(sylenex061000);
                                        }
                                    }

                                    // Only the first matching entry is handled.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Also puts back the entry that the drag copy displaced from the last slot, and
            // unlocks the drag axis for the next drag.
            if( m_Sel != null )
            {
                m_arrOrderDetail[m_arrOrderDetail.Length - 1] = m_SavedLast;
            }
            m_Sel = null;
            draggingDirection = (int)DirectionEnum.None;
            m_IsAP = false;
        }

        /// <summary>
        /// Builds one cOrderObj per group of orders for the symbol code, reading the shared order
        /// search list under a lock on that list. Each order whose load succeeds joins the object
        /// whose key entry has the same order id and division, or starts a new object keyed by
        /// itself. Returns an empty list when the search list is null. Objects come out in
        /// Hashtable enumeration order, not source order, and AddInfo drops entries past a group's
        /// fourth.
        /// </summary>
        public static ArrayList GenSampleData( string currencycode )
        {
            System.Collections.Hashtable tbl = new System.Collections.Hashtable();
            var tmpOrderSearchDtos = Penguin.AppCode.Data.Collection.RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos;

            ArrayList listOrderObject = new ArrayList();

            if (tmpOrderSearchDtos != null)
            {
                // Excludes other code only if it also locks this same list object while changing
                // it.
                lock (tmpOrderSearchDtos)
                {
                    foreach (OrderSearch info in tmpOrderSearchDtos)
                    {
                        if (IsValidOrder(info, currencycode))
                        {
                            cOrderInfo orderInfo = cOrderInfo.LoadFromXML(info);
                            if (orderInfo != null)
                            {
                                // Placeholder, replaced below when a matching group is found.
                                bool isExist = false;
                                cOrderObj obj = new cOrderObj();

                                //draw multiple open & close (force close)
                                foreach (System.Collections.DictionaryEntry de in tbl)
                                {
                                    // Each table key is the first entry that started its group.
                                    cOrderInfo key = (cOrderInfo)de.Key;
                                    if (key.OrderData.OrderId == orderInfo.OrderData.OrderId && key.OrderData.OrderDiv == orderInfo.OrderData.OrderDiv)
                                    {
                                        isExist = true;
                                        obj = (cOrderObj)de.Value;
                                        break;
                                    }
                                }
                                if (!isExist)
                                {
                                    // New group keyed by this entry, holding it as its first slot.
                                    tbl.Add(orderInfo, new cOrderObj());
                                    ((cOrderObj)tbl[orderInfo]).AddInfo(orderInfo);
                                }
                                else
                                {
                                    //check if orderinfo is added into obj
                                    bool aggregate = false;
                                    // Adds to the found group when it already holds an entry of
                                    // this division, otherwise starts a separate group keyed by
                                    // this entry.
                                    foreach (var objInfo in obj.m_arrOrderDetail)
                                    {
                                        if (objInfo != null && objInfo.OrderData.OrderDiv == orderInfo.OrderData.OrderDiv)
                                        {
                                            aggregate = true;
                                        }
                                    }

                                    if (aggregate)
                                    {
                                        obj.AddInfo(orderInfo);
                                    }
                                    else
                                    {
                                        tbl.Add(orderInfo, new cOrderObj());
                                        ((cOrderObj)tbl[orderInfo]).AddInfo(orderInfo);
                                    }
                                }
                            }
                        }
                    }
                }

                foreach (System.Collections.DictionaryEntry de in tbl)
                {
                    listOrderObject.Add(de.Value);
                }
            }

            return listOrderObject;
        }

        /// <summary>
        /// Ordinal string comparison of the symbol code, so case and exact text matter; a null
        /// symbol code matches only a null _strCode.
        /// </summary>
        public static bool IsValidOrder( OrderSearch _orderInfo, string _strCode)
        {
            return (_orderInfo.SymbolCode == _strCode);
        }

    }

}
