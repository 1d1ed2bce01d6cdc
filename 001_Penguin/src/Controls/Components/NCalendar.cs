using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Penguin.Controls.Components
{
    /// <summary>
    /// Month calendar shown in the drop-down of PDateTimePicker. The header holds the year and
    /// month buttons (back a year, back a month, forward a month, forward a year) around the
    /// month title; below it are the weekday names and six week rows starting on Sunday. Days
    /// outside MinDate..MaxDate, weekend days unless IsEnableWeekend, and listed holidays while
    /// EnableHolidays is set are greyed and cannot be picked. A click on any other day raises
    /// DateChanged with the picked DateTime as the sender.
    /// </summary>
    public class NCalendar : UserControl
    {
        private const int HEADER_HEIGHT = 22;
        private const int DAY_HEADER_HEIGHT = 18;
        private const int CELL_WIDTH = 30;
        private const int CELL_HEIGHT = 20;
        private const int BUTTON_WIDTH = 20;

        private DateTime m_SelectedDay = DateTime.Today;
        private DateTime m_MinDate = DateTime.MinValue;
        private DateTime m_MaxDate = DateTime.MaxValue;
        private List<DateTime> m_ListHolidays = new List<DateTime>();
        private Color m_HolidaysColor = Color.Red;
        private bool m_EnableHolidays;
        private bool m_IsEnableWeekend;
        private CultureInfo _culInfo = CultureInfo.CurrentUICulture;

        /// <summary>
        /// The 42 day cells of the shown month, Sunday of the first week first.
        /// </summary>
        private List<DayObject> m_Days = new List<DayObject>();
        private DayObject m_HoverDay;

        public event EventHandler DateChanged;

        public NCalendar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.White;
            this.Font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Regular, GraphicsUnit.Point);
            this.Size = new Size(CELL_WIDTH * 7 + 1, HEADER_HEIGHT + DAY_HEADER_HEIGHT + CELL_HEIGHT * 6 + 1);
            refreshCalendar();
        }

        #region Properties

        /// <summary>
        /// The picked day; its month is the month shown.
        /// </summary>
        public DateTime SelectedDay
        {
            get { return m_SelectedDay; }
            set { m_SelectedDay = value.Date; }
        }

        public DateTime MinDate
        {
            get { return m_MinDate; }
            set { m_MinDate = value; }
        }

        public DateTime MaxDate
        {
            get { return m_MaxDate; }
            set { m_MaxDate = value; }
        }

        /// <summary>
        /// Days drawn in HolidaysColor and not selectable while EnableHolidays is set. Null is
        /// taken as an empty list.
        /// </summary>
        public List<DateTime> ListHolidays
        {
            get { return m_ListHolidays; }
            set { m_ListHolidays = value ?? new List<DateTime>(); }
        }

        public Color HolidaysColor
        {
            get { return m_HolidaysColor; }
            set { m_HolidaysColor = value; }
        }

        public bool EnableHolidays
        {
            get { return m_EnableHolidays; }
            set { m_EnableHolidays = value; }
        }

        /// <summary>
        /// Saturdays and Sundays can be picked only when this is true.
        /// </summary>
        public bool IsEnableWeekend
        {
            get { return m_IsEnableWeekend; }
            set { m_IsEnableWeekend = value; }
        }

        #endregion

        /// <summary>
        /// Weekday and month names come from the culture.
        /// </summary>
        public void ApplyLanguage(CultureInfo info)
        {
            _culInfo = info ?? CultureInfo.CurrentUICulture;
            Invalidate();
        }

        /// <summary>
        /// Rebuilds the day cells for the month of SelectedDay and repaints.
        /// </summary>
        public void refreshCalendar()
        {
            m_Days.Clear();
            m_HoverDay = null;
            DateTime first = new DateTime(m_SelectedDay.Year, m_SelectedDay.Month, 1);
            // Days before the first of the month fill the first week from Sunday.
            int offset = (int)first.DayOfWeek;
            for (int i = 0; i < 42; i++)
            {
                DateTime day;
                try
                {
                    day = first.AddDays(i - offset);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Before 0001-01-01 or after 9999-12-31 the cell stays empty.
                    continue;
                }
                DayObject obj = new DayObject();
                obj.Day = day;
                obj.Rect = new RectangleF((i % 7) * CELL_WIDTH, HEADER_HEIGHT + DAY_HEADER_HEIGHT + (i / 7) * CELL_HEIGHT, CELL_WIDTH, CELL_HEIGHT);
                obj.Holidays = IsHoliday(day);
                obj.DisableDay = day < m_MinDate.Date || day > m_MaxDate.Date
                    || (!m_IsEnableWeekend && (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday))
                    || (m_EnableHolidays && obj.Holidays);
                m_Days.Add(obj);
            }
            Invalidate();
        }

        private bool IsHoliday(DateTime day)
        {
            foreach (DateTime holiday in m_ListHolidays)
            {
                if (holiday.Date == day.Date)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the shown month by the given number of months, kept inside MinDate..MaxDate.
        /// </summary>
        private void MoveMonth(int months)
        {
            DateTime target;
            try
            {
                target = m_SelectedDay.AddMonths(months);
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            if (target < m_MinDate.Date)
            {
                target = m_MinDate.Date;
            }
            if (target > m_MaxDate.Date)
            {
                target = m_MaxDate.Date;
            }
            m_SelectedDay = target;
            refreshCalendar();
        }

        private Rectangle ButtonRect(int index)
        {
            // 0 and 1 are the back buttons on the left, 2 and 3 the forward buttons on the right.
            int x = index < 2 ? index * BUTTON_WIDTH : this.Width - (4 - index) * BUTTON_WIDTH;
            return new Rectangle(x, 0, BUTTON_WIDTH, HEADER_HEIGHT);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            TextFormatFlags center = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;

            // Header: buttons and the month title.
            Rectangle header = new Rectangle(0, 0, this.Width, HEADER_HEIGHT);
            g.FillRectangle(SystemBrushes.Control, header);
            string[] buttons = { "<<", "<", ">", ">>" };
            for (int i = 0; i < buttons.Length; i++)
            {
                TextRenderer.DrawText(g, buttons[i], this.Font, ButtonRect(i), SystemColors.ControlText, center);
            }
            string title = m_SelectedDay.ToString(_culInfo.DateTimeFormat.YearMonthPattern, _culInfo);
            TextRenderer.DrawText(g, title, this.Font, header, SystemColors.ControlText, center);

            // Weekday names, Sunday in red and Saturday in blue.
            string[] dayNames = _culInfo.DateTimeFormat.AbbreviatedDayNames;
            for (int col = 0; col < 7; col++)
            {
                Rectangle rect = new Rectangle(col * CELL_WIDTH, HEADER_HEIGHT, CELL_WIDTH, DAY_HEADER_HEIGHT);
                Color color = col == 0 ? Color.Red : col == 6 ? Color.FromArgb(0, 112, 192) : SystemColors.ControlText;
                TextRenderer.DrawText(g, dayNames[col], this.Font, rect, color, center);
            }

            foreach (DayObject obj in m_Days)
            {
                Rectangle rect = Rectangle.Round(obj.Rect);
                bool inMonth = obj.Day.Month == m_SelectedDay.Month && obj.Day.Year == m_SelectedDay.Year;
                if (obj.Day == m_SelectedDay)
                {
                    g.FillRectangle(SystemBrushes.Highlight, rect);
                }
                else if (obj == m_HoverDay && !obj.DisableDay)
                {
                    g.FillRectangle(SystemBrushes.ControlLight, rect);
                }

                Color color = SystemColors.ControlText;
                if (obj.DisableDay || !inMonth)
                {
                    color = SystemColors.GrayText;
                }
                else if (obj.Day == m_SelectedDay)
                {
                    color = SystemColors.HighlightText;
                }
                else if (m_EnableHolidays && obj.Holidays)
                {
                    color = m_HolidaysColor;
                }
                else if (obj.Day.DayOfWeek == DayOfWeek.Sunday)
                {
                    color = Color.Red;
                }
                else if (obj.Day.DayOfWeek == DayOfWeek.Saturday)
                {
                    color = Color.FromArgb(0, 112, 192);
                }
                TextRenderer.DrawText(g, obj.Day.Day.ToString(), this.Font, rect, color, center);
            }

            g.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, this.Height - 1);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DayObject hover = DayAt(e.Location);
            if (hover != m_HoverDay)
            {
                m_HoverDay = hover;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_HoverDay = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int[] moves = { -12, -1, 1, 12 };
            for (int i = 0; i < moves.Length; i++)
            {
                if (ButtonRect(i).Contains(e.Location))
                {
                    MoveMonth(moves[i]);
                    return;
                }
            }

            DayObject obj = DayAt(e.Location);
            if (obj != null && !obj.DisableDay)
            {
                m_SelectedDay = obj.Day;
                refreshCalendar();
                // The sender is the picked day, which PDateTimePicker reads back as a DateTime.
                if (DateChanged != null)
                {
                    DateChanged(m_SelectedDay, EventArgs.Empty);
                }
            }
        }

        private DayObject DayAt(Point location)
        {
            foreach (DayObject obj in m_Days)
            {
                if (obj.Rect.Contains(location))
                {
                    return obj;
                }
            }
            return null;
        }
    }
}
