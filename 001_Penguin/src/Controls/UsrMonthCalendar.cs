/*
 * Draws a month calendar into an off-screen buffer and lets the user step by month or year between
 * MinDate and MaxDate, marking days found in ListDateShowPdfFile with an icon. calcArrRect turns
 * the control size and SelectedDay into rectangle lists for the title, four navigation buttons,
 * weekday labels and a 6×7 day grid. drawControl paints from those lists into drawingGraphics and
 * calls Refresh so OnPaint copies the buffer to the screen. The mouse handlers hit-test the same
 * lists: moving over a day sets SelectedDayObj, pressing a button raises one of four press flags,
 * and clicking runs the matching navigation method or raises DateChanged for a marked day.
 * RecreateBuffers must run before any layout or drawing, since both measure and paint through
 * drawingGraphics, and ApplyTheme must fill the button image lists, which are read by index 0 to 3
 * in button order.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;

namespace Penguin.Controls
{
	/// <summary>
	/// Subclasses Control with UserPaint and AllPaintingInWmPaint set, so everything visible comes
	/// from the back buffer rendered in OnPaint rather than from base painting.
	/// </summary>
	public class UsrMonthCalendar : Control
	{
        private const string SUNDAY = "Sunday";
        private const string MONDAY = "Monday";
        private const string TUESDAY = "Tuesday";
        private const string WEDNESDAY = "Wednesday";
        private const string THURSDAY = "Thursday";
        private const string FRIDAY = "Friday";
        private const string SATURDAY = "Saturday";

        private const string MONTH = "Month";
        private const string YEAR = "Year";
        private const string DAY = "Day";

        /// <summary>
        /// Normal, disabled and pressed images for the header buttons, each indexed 0 to 3 as
        /// return year, return month, forward month, forward year, the same order as
        /// m_ArrRectHeaderButton; ApplyTheme appends them.
        /// </summary>
        private List<Image> imgButtons;
        private List<Image> imgDisabledButtons;
        private List<Image> imgClickedButtons;
        
        #region Ngon ngu
        /// <summary>
        /// Created by ApplyLanguage; the weekday and month header strings are read through it.
        /// </summary>
        private ResourceManager rm;
        #endregion

        #region Variables for DoubleBuffering
        /// <summary>
        /// Context from BufferedGraphicsManager.Current that RecreateBuffers allocates from;
        /// drawingGraphics is the surface of the allocated buffer and is used for every
        /// MeasureString and drawing call in the control.
        /// </summary>
        private BufferedGraphicsContext backbufferContext;
        private BufferedGraphics backbufferGraphics;
        private Graphics drawingGraphics;
        #endregion

        #region Properties
        /// <summary>
        /// Bien
        /// </summary>
        private Font m_FontText = AppCode.ThemeManager.GetTheme().TextFont;
        /// <summary>
        /// Get or set font for control
        /// </summary>
        public Font FontText
        {
            get
            {
                return this.m_FontText;
            }
            // Setting a font or color property does not repaint; the new value shows on the next
            // drawControl call.
            set
            {
                m_FontText = value;
            }
        }

        /// <summary>
        /// Bien
        /// </summary>
        private Font m_FontHeaderText = new Font(AppCode.ThemeManager.GetTheme().TextFont.Name, AppCode.ThemeManager.GetTheme().TextFont.Size + 1, FontStyle.Bold);
        /// <summary>
        /// Get or set font for header control
        /// </summary>
        public Font FontHeaderText
        {
            get
            {
                return m_FontHeaderText;
            }
            set
            {
                m_FontHeaderText = value;
            }
        }

        /// <summary>
        /// Bien BorderColor mau cua vien khung
        /// </summary>
        private Color m_BorderColor = Color.Black;
        /// <summary>
        /// Get or set border color of control
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this.m_BorderColor;
            }
            set
            {
                this.m_BorderColor = value;
            }
        }

        /// <summary>
        /// BackgroundColor mau nen cua Control
        /// </summary>
        private Color m_BackgroundColor = Color.White;
        /// <summary>
        /// Get or set background color of control
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return this.m_BackgroundColor;
            }
            set
            {
                this.m_BackgroundColor = value;
            }
        }

        /// <summary>
        /// Bien m_GridColor
        /// </summary>
        private Color m_GridColor = AppCode.ThemeManager.GetTheme().GridColor;
        /// <summary>
        /// Get or set grid color of control
        /// </summary>
        public Color GridColor
        {
            get
            {
                return this.m_GridColor;
            }
            set
            {
                this.m_GridColor = value;
            }
        }

        /// <summary>
        /// Bien m_DayInClickColor
        /// </summary>
        private Color m_DayInClickColor = Color.Gray;
        /// <summary>
        /// Get or set color day
        /// </summary>
        public Color DayInClickColor
        {
            get
            {
                return this.m_DayInClickColor;
            }
            set
            {
                this.m_DayInClickColor = value;
            }
        }

        /// <summary>
        /// Bien m_DayInHoverColor
        /// </summary>
        private Color m_DayInHoverColor;
        /// <summary>
        /// Get or set color day
        /// </summary>
        public Color DayInHoverColor
        {
            get
            {
                return this.m_DayInHoverColor;
            }
            set
            {
                this.m_DayInHoverColor = value;
            }
        }

        /// <summary>
        /// Bien m_DayInColor
        /// </summary>
        private Color m_DayInColor;
        /// <summary>
        /// Get or set color day
        /// </summary>
        public Color DayInColor
        {
            get
            {
                return this.m_DayInColor;
            }
            set
            {
                this.m_DayInColor = value;
            }
        }

        /// <summary>
        /// Bien m_DayOutColor
        /// </summary>
        private Color m_DayOutColor;
        /// <summary>
        /// Get or set color day
        /// </summary>
        public Color DayOutColor
        {
            get
            {
                return this.m_DayOutColor;
            }
            set
            {
                this.m_DayOutColor = value;
            }
        }

        /// <summary>
        /// Bien m_BackgroudHeaderColor
        /// </summary>
        private Color m_BackgroudHeaderColor;
        /// <summary>
        /// Get or set color background header
        /// </summary>
        public Color BackgroudHeaderColor
        {
            get
            {
                return this.m_BackgroudHeaderColor;
            }
            set
            {
                this.m_BackgroudHeaderColor = value;
            }
        }

        /// <summary>
        /// Bien m_TextColor
        /// </summary>
        private Color m_TextColor;
        /// <summary>
        /// Get or set color text
        /// </summary>
        public Color TextColor
        {
            get
            {
                return this.m_TextColor;
            }
            set
            {
                this.m_TextColor = value;
            }
        }

        /// <summary>
        /// Bien m_HeaderTextColor
        /// </summary>
        private Color m_HeaderTextColor;
        /// <summary>
        /// Get or set color text header
        /// </summary>
        public Color HeaderTextColor
        {
            get
            {
                return this.m_HeaderTextColor;
            }
            set
            {
                this.m_HeaderTextColor = value;
            }
        }

        /// <summary>
        /// Bien m_HeaderDayText
        /// </summary>
        private string[] m_HeaderDayText = new string[] { "", "", "", "", "", "", "" };
        /// <summary>
        /// Get or set text day of month
        /// </summary>
        public string[] HeaderDayText
        {
            // Must hold at least seven entries: drawControl reads one label per weekday header
            // rectangle, drawing index 0 in red and the last one in light blue.
            get
            {
                return this.m_HeaderDayText;
            }
            set
            {
                this.m_HeaderDayText = value;
            }
        }

        /// <summary>
        /// Bien m_HeaderMonthText
        /// </summary>
        private string[] m_HeaderMonthText = new string[] { "", "", "" };
        /// <summary>
        /// Get or set text month of control
        /// </summary>
        public string[] HeaderMonthText
        {
            // calcArrRect and drawControl place entries 0 and 1 in the title as year/entry0 entry1
            // month, so at least two entries are needed; ApplyLanguage supplies three.
            get
            {
                return this.m_HeaderMonthText;
            }
            set
            {
                this.m_HeaderMonthText = value;
            }
        }

        /// <summary>
        /// Bien m_ArrRectDayIn
        /// </summary>
        private List<DayObject> m_ArrRectDayIn = new List<DayObject>();
        /// <summary>
        /// Bien m_ArrRectDayOut
        /// </summary>
        private List<DayObject> m_ArrRectDayOut = new List<DayObject>();
        /// <summary>
        /// Bien m_ArrRectHeaderDay
        /// </summary>
        private ArrayList m_ArrRectHeaderDay = new ArrayList();
        /// <summary>
        /// Bien m_ArrRectHeaderMonthYear
        /// </summary>
        private ArrayList m_ArrRectHeaderMonthYear = new ArrayList();
        /// <summary>
        /// Bien m_ArrRectHeaderButton
        /// </summary>
        private ArrayList m_ArrRectHeaderButton = new ArrayList();
        /// <summary>
        /// Day cell under the pointer, taken by reference from m_ArrRectDayIn in OnMouseMove and
        /// set to null when the pointer is over no in-month cell; drawControl paints its hover or
        /// pressed state and OnMouseClick uses its Rect and ShowPDF.
        /// </summary>
        private DayObject m_SelectedDayObj;

        /// <summary>
        /// Get or set month day object on Control
        /// </summary>
        public DayObject SelectedDayObj
        {
            get
            {
                return m_SelectedDayObj;
            }

            set
            {
                m_SelectedDayObj = value;
            }
        }

        /// <summary>
        /// Set to true by the mouse handlers whenever a press or click lands on a header button.
        /// </summary>
        public bool ImageButton;

        /// <summary>
        /// SelectedDay Ngay duoc chon
        /// </summary>
        private DateTime m_SelectedDay = DateTime.Now;
        /// <summary>
        /// Get or set selected day on Control
        /// </summary>
        public DateTime SelectedDay
        {
            // Only the year and month of this value choose which month is laid out; the setter
            // neither recomputes nor redraws, and the navigation methods call refreshCalendar
            // after changing it.
            get
            {
                return this.m_SelectedDay;
            }
            set
            {
                this.m_SelectedDay = value;
            }
        }

        private List<DateTime> m_ListDateShowPdfFile = new List<DateTime>();

        public List<DateTime> ListDateShowPdfFile
        {
            get { return m_ListDateShowPdfFile; }
            // Replacing the list recomputes the layout and repaints at once; changing items inside
            // the current list does not repaint.
            set {
                m_ListDateShowPdfFile = value;
                #region 'Calc'
                refreshCalendar();
                #endregion
            }
        }

        private bool m_isRequest = false;
        /// <summary>
        /// While true, header buttons do not navigate and drawControl picks button images through
        /// CheckLimitCalendar instead of the min/max checks and press flags.
        /// </summary>
        public bool IsRequest
        {
            get
            {
                return m_isRequest;
            }

            set
            {
                m_isRequest = value;
            }
        }

        /// <summary>
        /// Kich thuoc nut Hinh anh
        /// </summary>
        private int m_ButtonWidth = 17;
        /// <summary>
        /// The 17-pixel defaults are replaced in ApplyTheme by the size of the return-year image;
        /// calcArrRect places the buttons with these values and drawControl scales every button
        /// image to them.
        /// </summary>
        private int m_ButtonHeight = 17;

        /// <summary>
        /// Press flags for the four buttons, set by OnMouseDown for the button under the pointer
        /// and cleared by OnMouseUp; while one is set, drawControl shows that button's pressed
        /// image.
        /// </summary>
        private bool bReturnYear = false;
        private bool bReturnMonth = false;
        private bool bForwardYear = false;
        private bool bForwardMonth = false;
        /// <summary>
        /// Holds the PDF icon loaded on each drawControl call; its size places the icon in the
        /// bottom-right corner of a day cell.
        /// </summary>
        private Image img;
        /// <summary>
        /// Count presses that reached or stayed at the MaxDate or MinDate boundary; each navigation
        /// method resets the opposite counter to 0, and CheckLimitCalendar looks for a value above
        /// 1.
        /// </summary>
        private int iForwardLimit = 1;
        private int iReturnLimit = 0;
        /// <summary>
        /// bien ngay thang toi thieu
        /// </summary>
        private DateTime m_MinDate = DateTime.MinValue;
        /// <summary>
        /// Lower navigation bound, DateTime.MinValue by default; the back buttons show as disabled
        /// once SelectedDay's month is at or before this month.
        /// </summary>
        public DateTime MinDate
        {
            get
            {
                return m_MinDate;
            }

            set
            {
                m_MinDate = value;
            }
        }
        /// <summary>
        /// bien ngay thang toi da
        /// </summary>
        private DateTime m_MaxDate = DateTime.MaxValue;
        /// <summary>
        /// Upper navigation bound, DateTime.MaxValue by default; the forward buttons show as
        /// disabled once SelectedDay's month is at or after this month.
        /// </summary>
        public DateTime MaxDate
        {
            get
            {
                return m_MaxDate;
            }

            set
            {
                m_MaxDate = value;
            }
        }

        #endregion

        /// <summary>
        /// Day change event delegate
        /// </summary>
		public event EventHandler DateChanged;

		public UsrMonthCalendar()
		{
			InitializeComponent();

			// Must be assigned before Size is set below: that assignment changes the size, which
			// raises Resize, and OnResize allocates from this context.
			this.backbufferContext = BufferedGraphicsManager.Current;

			// UserPaint with AllPaintingInWmPaint routes all painting through OnPaint, which only
			// copies the back buffer.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// The lists must exist before ApplyTheme, which appends the button images to them.
			imgButtons = new List<Image>();
            imgDisabledButtons = new List<Image>();
            imgClickedButtons = new List<Image>();

            // The theme value from Workspace.Parent picks the blue (0) or white (any other value)
            // button image set and the colors.
            ApplyTheme(Workspace.Parent.Theme);

            this.Size = new Size(320, 320);
            // Leaves drawingGraphics ready for MeasureString in calcArrRect and ApplyLanguage;
            // nothing is drawn into the buffer here, and the first full picture comes from
            // refreshCalendar, for example through the ListDateShowPdfFile setter.
            this.RecreateBuffers();
		}

        /// <summary>
        /// Rebuilds every layout and hit-test rectangle from the current Width, Height and
        /// SelectedDay, so it must run again after a resize or a month change. Row 0 of the 7×7
        /// loop gives the weekday headers and rows 1 to 6 give day cells: cells before the 1st and
        /// after the last day go to m_ArrRectDayOut, the others to m_ArrRectDayIn with their date.
        /// </summary>
        private void calcArrRect()
        {
            this.m_ArrRectDayIn.Clear();
            this.m_ArrRectDayOut.Clear();
            this.m_ArrRectHeaderDay.Clear();
            this.m_ArrRectHeaderMonthYear.Clear();
            this.m_ArrRectHeaderButton.Clear();

            // At the default 320×320 size widthDay = 320/7 - 1 ≈ 44.71 and heightDay = (320 - 21 -
            // 17) / 6 = 47, so day rows start at y = 38 and the sixth ends exactly at 320.
            float widthDay = (this.Width / (float)7) - 1;
            int headerDayHeight = 17;
            int headerMonthHeight = 21;
            int heightDay = ((this.Height - headerMonthHeight - headerDayHeight) / 6);

            int iDayCount = 1;
            // Column of the 1st of the month; that many leading cells in the first week row become
            // out-of-month cells.
            int indexDay = dayIndex(this.SelectedDay);

            // A quarter of a row height, 11 for a 47-pixel row, serves as the vertical center of
            // the title text.
            int indexPaddingTop = heightDay / 4;

            // With header labels A and B this gives year/A B month; drawControl formats the same
            // string, and this measurement centers it horizontally.
            string textMonthYear = string.Format("{0}/{1} {3} {2}", this.SelectedDay.Year, this.HeaderMonthText[0], this.SelectedDay.Month, this.HeaderMonthText[1]);
            var sizeTextMonthYear = this.drawingGraphics.MeasureString(textMonthYear, this.FontText);
            RectangleF rectMonthYear = new RectangleF((this.Width / 2) - (sizeTextMonthYear.Width / 2), indexPaddingTop - (sizeTextMonthYear.Height /2), sizeTextMonthYear.Width, sizeTextMonthYear.Height);
            this.m_ArrRectHeaderMonthYear.Add(rectMonthYear);

            int withButton = this.m_ButtonWidth;
            int heightButton = this.m_ButtonHeight;
            // Button slots from left to right: return year, return month, then forward month and
            // forward year against the right edge; with 17-pixel buttons on a 320-wide control x
            // is 2, 21, 282 and 301. OnMouseDown, OnMouseClick and drawControl switch on these
            // indexes.
            this.m_ArrRectHeaderButton.Add(new RectangleF(2, 2, withButton, heightButton));
            this.m_ArrRectHeaderButton.Add(new RectangleF(2 + withButton + 2, 2, withButton, heightButton));
            this.m_ArrRectHeaderButton.Add(new RectangleF(this.Width - withButton - withButton - 4, 2, withButton, heightButton));
            this.m_ArrRectHeaderButton.Add(new RectangleF(this.Width - withButton - 2, 2, withButton, heightButton));

            //Calc all rect
            for (int _i = 0; _i < 7; _i++)
            {
                for (int _j = 0; _j < 7; _j++)
                {
                    var xDay = _j * widthDay;
                    // Row _i starts (_i - 1) rows below the two header bands, so row 1 sits at y =
                    // 38.
                    var yDay = (_i - 1) * heightDay + headerDayHeight + headerMonthHeight;
                    if (_i == 0)
                    {
                        // Weekday header cells are shifted 20 pixels right; drawControl subtracts
                        // 17 while centering the label, so each label ends up 3 pixels right of
                        // its column center.
                        m_ArrRectHeaderDay.Add(this.calcDayRect(_i, _j, xDay + 20, headerMonthHeight, widthDay, headerDayHeight));
                    }
                    else
                    {
                        float widthCell = widthDay;
                        // The last column takes the remaining width, 320 - 6 × 44.71 ≈ 51.7 pixels
                        // at the default size, so the grid reaches the right edge.
                        if (_j == 6)
                        {
                            widthCell = this.Width - widthDay * _j;
                        }

                        // Only row 1 can hold leading blanks; iDayCount does not advance for them,
                        // so the 1st lands in column indexDay.
                        if (_i == 1 && _j < indexDay)
                        {
                            // DateTime.MaxValue marks a cell with no date; out-of-month cells are
                            // only filled in drawControl and never hit-tested.
                            DayObject date = new DayObject();
                            date.Rect = this.calcDayRect(_i, _j, xDay, yDay, widthCell, heightDay);
                            date.Day = DateTime.MaxValue;
                            m_ArrRectDayOut.Add(date);
                        }
                        else
                        {
                            // Six rows hold 42 cells and at most 6 leading blanks plus 31 days (37
                            // cells) are needed, so every day of the month gets a cell and the
                            // leftover cells become trailing out-of-month cells.
                            if (iDayCount > DateTime.DaysInMonth(SelectedDay.Year, this.SelectedDay.Month))
                            {
                                DayObject date = new DayObject();
                                date.Rect = this.calcDayRect(_i, _j, xDay, yDay, widthCell, heightDay);
                                date.Day = DateTime.MaxValue;
                                this.m_ArrRectDayOut.Add(date);
                            }

                            if (iDayCount <= DateTime.DaysInMonth(this.SelectedDay.Year, this.SelectedDay.Month))
                            {
                                DayObject date = new DayObject();
                                date.Rect = this.calcDayRect(_i, _j, xDay, yDay, widthCell, heightDay);
                                date.Day = new DateTime(SelectedDay.Year, this.SelectedDay.Month, iDayCount);
                                
                                #region
                                if (m_ListDateShowPdfFile != null)
                                {
                                    foreach (var item in m_ListDateShowPdfFile)
                                    {
                                        // Dates are compared as yyyyMMdd strings, so a list entry
                                        // carrying a time of day still marks its day; the first
                                        // match sets ShowPDF and ends the scan.
                                        if (date.Day.ToString("yyyyMMdd").Equals(item.ToString("yyyyMMdd")))
                                        {
                                            date.ShowPDF = true;
                                            break;
                                        }
                                    }
                                    this.m_ArrRectDayIn.Add(date);
                                }
                                #endregion
                            }
                            // Advances for every non-leading cell, trailing ones included, which
                            // keeps it above the month's day count after the last day.
                            iDayCount++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Bien CheckLimitCalendar
        /// </summary>
        private bool CheckLimitCalendar()
        {
            // Returns true when SelectedDay's month is at or before MinDate's month and
            // iReturnLimit is above 1, or at or after MaxDate's month and iForwardLimit is above
            // 1. Cases 0 and 1 test the same condition, as do cases 2 and 3, so each pair always
            // agrees; with no button rectangles every flag stays false and the result is false.
            bool returnYear = false;
            bool returnMonth = false;
            bool forwardMonth = false;
            bool forwardYear = false;
            bool check = false;

            for (int i = 0; i < this.m_ArrRectHeaderButton.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        if (DayObject.ToIntFromString_yyyyMM(this.SelectedDay) <= DayObject.ToIntFromString_yyyyMM(this.MinDate))
                            returnYear = true;
                        else returnYear = false;
                        break;
                    case 1:
                        if (DayObject.ToIntFromString_yyyyMM(this.SelectedDay) <= DayObject.ToIntFromString_yyyyMM(this.MinDate))
                            returnMonth = true;
                        else returnMonth = false;
                        break;
                    case 2:
                        if (DayObject.ToIntFromString_yyyyMM(this.SelectedDay) >= DayObject.ToIntFromString_yyyyMM(this.MaxDate))
                            forwardMonth = true;
                        else forwardMonth = false;
                        break;
                    case 3:
                        if (DayObject.ToIntFromString_yyyyMM(this.SelectedDay) >= DayObject.ToIntFromString_yyyyMM(this.MaxDate))
                            forwardYear = true;
                        else forwardYear = false;
                        break;
                }
            }

            // && binds tighter than ||, so this reads as (back limit reached and counter above 1)
            // or (forward limit reached and counter above 1). Example: returnMonth entering
            // MinDate's month sets iReturnLimit to 1; one more press raises it to 2 and makes this
            // true.
            if (returnYear && returnMonth && this.iReturnLimit > 1 || forwardMonth && forwardYear && this.iForwardLimit > 1)
            {
                check = true;
            }
            else
            {
                check = false;
            }
            return check;
        }

        /// <summary>
        /// Wraps the position and size in a RectangleF; the row and column indexes do not affect
        /// the result.
        /// </summary>
        private RectangleF calcDayRect(int _i, int _j, float x, float y, float widthDay, float heightDay)
        {
            RectangleF date = new RectangleF(x, y, widthDay, heightDay);
            return date;
        }

        /// <summary>
        /// Repaints the whole control into the back buffer from the lists built by calcArrRect,
        /// then calls Refresh so OnPaint copies the buffer to the screen. _eventType chooses how
        /// SelectedDayObj is shown: 1 hover, 2 click, 3 pressed with the pressed icon; 0 or any
        /// other value draws no selection overlay. New brushes and pens are created for each fill
        /// and line.
        /// </summary>
        private void drawControl(int _eventType)
        {
            this.drawingGraphics.FillRectangle(new SolidBrush(this.BackgroundColor), 0, 0, Width, Height);
            this.drawingGraphics.Clear(this.BackgroundColor);

            float widthDay = (this.Width / 7);
            int headerDayHeight = 17;
            int headerMonthHeight = 21;
            int heightDay = ((this.Height - headerMonthHeight - headerDayHeight) / 6);

            //Draw title
            this.drawingGraphics.FillRectangle(new SolidBrush(this.BackgroudHeaderColor), 0, 0, this.Width, headerMonthHeight);

            int datecurIndex = (int)widthDay;
            // The title rectangle exists only after calcArrRect or ApplyLanguage has added one;
            // before that the title is skipped.
            if (this.m_ArrRectHeaderMonthYear.Count > 0)
            {
                string _text = string.Format("{0}/{1} {3} {2}", this.SelectedDay.Year, this.HeaderMonthText[0], this.SelectedDay.Month, this.HeaderMonthText[1]);
                RectangleF rectDateCurrent = (RectangleF)this.m_ArrRectHeaderMonthYear[0];
                this.drawingGraphics.DrawString(_text, this.FontHeaderText, new SolidBrush(this.HeaderTextColor), rectDateCurrent.X, rectDateCurrent.Y + 2);
            }

            for (int i = 0; i < this.m_ArrRectHeaderButton.Count; i++)
            {
                RectangleF rect = (RectangleF)this.m_ArrRectHeaderButton[i];

                // Normal mode: a back button is drawn disabled when SelectedDay's month is at or
                // before MinDate's month, a forward button when it is at or after MaxDate's month;
                // otherwise the pressed image shows while its flag from OnMouseDown is set, and
                // the normal image otherwise.
                if (!this.IsRequest)
                {
                    switch (i)
                    {
                        case 0:
                            if (DayObject.ToIntFromString_yyyyMM(this.SelectedDay) <= DayObject.ToIntFromString_yyyyMM(this.MinDate))
                                this.drawingGraphics.DrawImage(this.imgDisabledButtons[0], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            else if(bReturnYear)
                                this.drawingGraphics.DrawImage(this.imgClickedButtons[0], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            else this.drawingGraphics.DrawImage(this.imgButtons[0], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            break;
                        case 1:
                            if (DayObject.ToIntFromString_yyyyMM(this.SelectedDay) <= DayObject.ToIntFromString_yyyyMM(this.MinDate))
                                this.drawingGraphics.DrawImage(this.imgDisabledButtons[1], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            else if(bReturnMonth)
                                this.drawingGraphics.DrawImage(this.imgClickedButtons[1], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            else this.drawingGraphics.DrawImage(this.imgButtons[1], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            break;
                        case 2:
                            if (DayObject.ToIntFromString_yyyyMM(this.SelectedDay) >= DayObject.ToIntFromString_yyyyMM(this.MaxDate))
                                this.drawingGraphics.DrawImage(this.imgDisabledButtons[2], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            else if(bForwardMonth)
                                this.drawingGraphics.DrawImage(this.imgClickedButtons[2], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            else this.drawingGraphics.DrawImage(this.imgButtons[2], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            break;
                        case 3:
                            if (DayObject.ToIntFromString_yyyyMM(this.SelectedDay) >= DayObject.ToIntFromString_yyyyMM(this.MaxDate))
                                this.drawingGraphics.DrawImage(this.imgDisabledButtons[3], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            else if (bForwardYear)
                                this.drawingGraphics.DrawImage(this.imgClickedButtons[3], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            else this.drawingGraphics.DrawImage(this.imgButtons[3], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Request mode: while CheckLimitCalendar is false all four buttons use the
                    // pressed image; once it is true each shows disabled or normal from a yyyyMM
                    // comparison, in which a date in month 3 of year Y becomes the integer Y × 100
                    // + 3, so the day of the month does not count.
                    if (!CheckLimitCalendar())
                    {
                        this.drawingGraphics.DrawImage(this.imgClickedButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                    }
                    else
                    {
                        switch (i)
                        {
                            case 0:
                                if (int.Parse(this.SelectedDay.ToString("yyyyMM")) <= int.Parse(this.MinDate.ToString("yyyyMM")))
                                    this.drawingGraphics.DrawImage(this.imgDisabledButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                                else this.drawingGraphics.DrawImage(this.imgButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                                break;
                            case 1:
                                if (int.Parse(this.SelectedDay.ToString("yyyyMM")) <= int.Parse(this.MinDate.ToString("yyyyMM")))
                                    this.drawingGraphics.DrawImage(this.imgDisabledButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                                else this.drawingGraphics.DrawImage(this.imgButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                                break;
                            case 2:
                                if (int.Parse(this.SelectedDay.ToString("yyyyMM")) >= int.Parse(this.MaxDate.ToString("yyyyMM")))
                                    this.drawingGraphics.DrawImage(this.imgDisabledButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                                else this.drawingGraphics.DrawImage(this.imgButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                                break;
                            case 3:
                                if (int.Parse(this.SelectedDay.ToString("yyyyMM")) >= int.Parse(this.MaxDate.ToString("yyyyMM")))
                                    this.drawingGraphics.DrawImage(this.imgDisabledButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                                else this.drawingGraphics.DrawImage(this.imgButtons[i], rect.X, rect.Y, this.m_ButtonWidth, this.m_ButtonHeight);
                                break;
                        }
                    }
                }
            }

            //Draw sub-title
            this.drawingGraphics.FillRectangle(new SolidBrush(this.BackgroudHeaderColor), 0, headerMonthHeight + 1, this.Width, headerDayHeight - 1);

            // Label 0 is drawn red and the last label in RGB (0, 197, 255); the others use
            // HeaderTextColor.
            for (int i = 0; i < m_ArrRectHeaderDay.Count; i++)
            {
                RectangleF rect = (RectangleF)m_ArrRectHeaderDay[i];
                Color color = this.HeaderTextColor;
                if (i == 0)
                {
                    color = Color.Red;
                }
                else if (i == this.m_ArrRectHeaderDay.Count - 1)
                {
                    color = Color.FromArgb(0, 197, 255);
                }
                var _sizetext = this.drawingGraphics.MeasureString(HeaderDayText[i], FontText);

                this.drawingGraphics.DrawString(HeaderDayText[i], this.FontText, new SolidBrush(color), rect.X + (rect.Width/2) - (_sizetext.Width/2) - 17, rect.Y + (rect.Height/2) - (_sizetext.Height/2));
            }

            #region Day
            // Both icons are loaded from resources on every repaint; img is the normal icon, img2
            // the pressed one used by the mouse-down overlay.
            img = Penguin.Properties.Resources.pdf_icon;
            
            Image img2 = Penguin.Properties.Resources.icon_pdf_click;
            int if1 = img.Width;
            int if2 = img.Height;
            // Each in-month cell is filled from y + 1, then gets its day number at the top-left
            // and, for marked days, the icon 2 pixels in from the bottom-right corner.
            for (int i = 0; i < this.m_ArrRectDayIn.Count; i++)
            {
                RectangleF rect = this.m_ArrRectDayIn[i].Rect;
                this.drawingGraphics.FillRectangle(new SolidBrush(this.DayInColor), rect.X, rect.Y + 1, rect.Width, rect.Height);
                this.drawingGraphics.DrawString(this.m_ArrRectDayIn[i].Day.Day.ToString(), this.FontText, new SolidBrush(this.TextColor), rect.X, rect.Y);
                if(m_ArrRectDayIn[i].ShowPDF)
                {
                    drawingGraphics.DrawImage(img, rect.X+ rect.Width - img.Width - 2, rect.Y + rect.Height - img.Height - 2,img.Width, img.Height);
                }
            }

            // The overlay repaints the selected cell over its normal drawing; days without ShowPDF
            // are filled with DayInColor again, so only marked days show a hover, click or pressed
            // color.
            if (SelectedDayObj != null)
            {
                if (_eventType == 1 || _eventType == 2)
                {
                    if (!SelectedDayObj.ShowPDF)
                    {
                        this.drawingGraphics.FillRectangle(new SolidBrush(this.DayInColor), SelectedDayObj.Rect.X + 1, SelectedDayObj.Rect.Y + 1, SelectedDayObj.Rect.Width - 2, SelectedDayObj.Rect.Height - 2);
                    }
                    else if (_eventType == 1)
                    {
                        // The hover fill covers the whole cell, while the click fills below stay 1
                        // pixel inside it on every side.
                        this.drawingGraphics.FillRectangle(new SolidBrush(this.DayInHoverColor), SelectedDayObj.Rect.X, SelectedDayObj.Rect.Y, SelectedDayObj.Rect.Width, SelectedDayObj.Rect.Height);
                    }
                    else if (_eventType == 2)
                    {
                        this.drawingGraphics.FillRectangle(new SolidBrush(this.DayInClickColor), SelectedDayObj.Rect.X + 1, SelectedDayObj.Rect.Y + 1, SelectedDayObj.Rect.Width - 2, SelectedDayObj.Rect.Height - 2);
                    }
                    // The fill above covers the day number, so it is drawn again.
                    this.drawingGraphics.DrawString(SelectedDayObj.Day.Day.ToString(), FontText, new SolidBrush(this.TextColor), SelectedDayObj.Rect.X, SelectedDayObj.Rect.Y);

                    if (SelectedDayObj.ShowPDF)
                    {
                        drawingGraphics.DrawImage(img, SelectedDayObj.Rect.X + SelectedDayObj.Rect.Width - if1 - 2, SelectedDayObj.Rect.Y + SelectedDayObj.Rect.Height - if2 - 2,
                            if1, if2);

                    }
                }
                else if (_eventType == 3)
                {
                    // Mouse-down style, from OnMouseDown or from OnMouseMove while the button is
                    // held: marked days get DayInClickColor and the pressed icon img2, set 1 pixel
                    // from the corner instead of 2.
                    if (!SelectedDayObj.ShowPDF)
                    {
                        this.drawingGraphics.FillRectangle(new SolidBrush(this.DayInColor), SelectedDayObj.Rect.X + 1, SelectedDayObj.Rect.Y + 1, SelectedDayObj.Rect.Width - 2, SelectedDayObj.Rect.Height - 2);
                    }
                    else
                    {
                        this.drawingGraphics.FillRectangle(new SolidBrush(this.DayInClickColor), SelectedDayObj.Rect.X, SelectedDayObj.Rect.Y, SelectedDayObj.Rect.Width, SelectedDayObj.Rect.Height);
                    }
                    this.drawingGraphics.DrawString(SelectedDayObj.Day.Day.ToString(), FontText, new SolidBrush(this.TextColor), SelectedDayObj.Rect.X, SelectedDayObj.Rect.Y);
                    if (SelectedDayObj.ShowPDF)
                    {
                        drawingGraphics.DrawImage(img2, SelectedDayObj.Rect.X + SelectedDayObj.Rect.Width - img2.Width -1, SelectedDayObj.Rect.Y + SelectedDayObj.Rect.Height - img2.Height - 1,
                            img2.Width, img2.Height);
                    }
                }
            }

            // Out-of-month cells only get DayOutColor, with no number.
            for (int i = 0; i < m_ArrRectDayOut.Count; i++)
            {
                RectangleF rect = m_ArrRectDayOut[i].Rect;
                this.drawingGraphics.FillRectangle(new SolidBrush(this.DayOutColor), rect.X, rect.Y, rect.Width, rect.Height);
            }
            #endregion

            #region draw Line

            //Draw Line
            this.drawingGraphics.DrawLine(new Pen(new SolidBrush(GridColor)), 0, headerMonthHeight, this.Width, headerMonthHeight);

            // Separators between the six day rows; with heightDay 47 they fall at y = 85, 132,
            // 179, 226 and 273.
            for (int i = 1; i < 6; i++)
            {
                this.drawingGraphics.DrawLine(new Pen(new SolidBrush(GridColor)), 0, heightDay * i + headerMonthHeight + headerDayHeight, this.Width, heightDay * i + headerMonthHeight + headerDayHeight);
            }
            this.drawingGraphics.DrawLine(new Pen(new SolidBrush(GridColor)), 0, headerMonthHeight + headerDayHeight, this.Width, headerMonthHeight + headerDayHeight);

            // Six vertical lines at multiples of datecurIndex, from the bottom of the title band
            // down, so the title band has no column lines.
            for (int i = 1; i < 7; i++)
            {
                this.drawingGraphics.DrawLine(new Pen(new SolidBrush(GridColor)), datecurIndex * i, headerMonthHeight, datecurIndex * i, this.Height);
            }

            //Draw Border
            this.drawingGraphics.DrawRectangle(new Pen(new SolidBrush(BorderColor)), 0, 0, Width - 1, Height - 1);
            #endregion

            // Refresh invalidates and repaints at once, so OnPaint has copied the finished buffer
            // before this method returns.
            this.Refresh();
        }

        /// <summary>
        /// T, CN, S
        /// </summary>
        /// <param name="p_currentDay"></param>
        /// <returns></returns>
        private int dayIndex(DateTime p_currentDay)
        {
            // Returns the weekday of the 1st of p_currentDay's month, 0 for Sunday through 6 for
            // Saturday, using the Gregorian weekday formula that counts January and February as
            // months 11 and 12 of the previous year; only Year and Month are read.
            int _year = p_currentDay.Year;
            int _month = p_currentDay.Month;
            int d = 1;
            // m is 1 for January and February and 0 otherwise: for month 1, y becomes the previous
            // year and mm = 1 + 12 - 2 = 11; for month 3, y stays and mm = 1.
            int m = (14 - _month) / 12;
            int y = _year - m;
            int mm = _month + 12 * m - 2;
            // (31 × mm) / 12 adds the offset of the shifted month and y/4 - y/100 + y/400 counts
            // Gregorian leap days; the sum is never negative for DateTime years, so % 7 stays
            // within 0 to 6.
            int dd = (d + y + y / 4 - y / 100 + y / 400 + (31 * mm) / 12) % 7;

            return dd;
        }

        /// <summary>
        /// Refresh control
        /// </summary>
        private void refreshCalendar()
        {
            // The layout must be rebuilt first because drawControl only reads the rectangle lists;
            // drawing with 0 shows no hover or press highlight.
            calcArrRect();
            this.drawControl(0);
        }
        /// <summary>
        /// Steps SelectedDay back one month unless that would pass MinDate's month. Entering
        /// MinDate's month moves and raises iReturnLimit, a press already at that month only raises
        /// it, and any other step resets it to 0; the forward counter is reset first and the view
        /// is rebuilt at the end.
        /// </summary>
        private void returnMonth()
        {
            this.iForwardLimit = 0;
            // AddMonths keeps the day within the target month, so day 31 stepped into a 30-day
            // month becomes day 30; the test compares yyyyMM integers only.
            if (int.Parse(this.SelectedDay.AddMonths(-1).ToString("yyyyMM")) > int.Parse(MinDate.ToString("yyyyMM")))
            {
                iReturnLimit = 0;
                SelectedDay = SelectedDay.AddMonths(-1);
            }
            else
            {
                if (int.Parse(this.SelectedDay.AddMonths(-1).ToString("yyyyMM")) == int.Parse(MinDate.ToString("yyyyMM")))
                {
                    iReturnLimit++;
                    SelectedDay = SelectedDay.AddMonths(-1);
                }
                else iReturnLimit++;
            }
            refreshCalendar();
        }

        /// <summary>
        /// Steps back one year, comparing full yyyyMMdd dates. If a year back reaches or passes
        /// MinDate, SelectedDay becomes MinDate itself and the counter rises; if it stays after
        /// MinDate, a year is subtracted and the counter resets; when SelectedDay already equals
        /// MinDate the press only raises the counter.
        /// </summary>
        private void returnYear()
        {
            this.iForwardLimit = 0;
            // != compares the whole DateTime, time of day included, while the second test uses
            // only yyyyMMdd. Example: eight months after MinDate, a year back lands before it, so
            // SelectedDay snaps to MinDate.
            if (SelectedDay != MinDate && int.Parse(this.SelectedDay.AddYears(-1).ToString("yyyyMMdd")) <= int.Parse(MinDate.ToString("yyyyMMdd")))
            {
                iReturnLimit++;
                SelectedDay = MinDate;
            }
            else if (int.Parse(this.SelectedDay.AddYears(-1).ToString("yyyyMMdd")) > int.Parse(MinDate.ToString("yyyyMMdd")))
            {
                iReturnLimit = 0;
                SelectedDay = SelectedDay.AddYears(-1);
            }
            else if (SelectedDay == MinDate)
                iReturnLimit++;
            refreshCalendar();
        }

        /// <summary>
        /// Mirror of returnMonth toward MaxDate: advances while the next month's yyyyMM is below
        /// MaxDate's, moves into MaxDate's month while raising iForwardLimit, and past it only
        /// raises the counter; iReturnLimit is reset first.
        /// </summary>
        private void forwardMonth()
        {
            this.iReturnLimit = 0;
            if (int.Parse(this.SelectedDay.AddMonths(1).ToString("yyyyMM")) < int.Parse(MaxDate.ToString("yyyyMM")))
            {
                iForwardLimit = 0;
                SelectedDay = SelectedDay.AddMonths(1);
            }
            else
            {
                if (int.Parse(this.SelectedDay.AddMonths(1).ToString("yyyyMM")) == int.Parse(MaxDate.ToString("yyyyMM")))
                {
                    iForwardLimit++;
                    SelectedDay = SelectedDay.AddMonths(+1);
                }
                else iForwardLimit++;
            }
            refreshCalendar();
        }

        /// <summary>
        /// Mirror of returnYear toward MaxDate: snaps to MaxDate when a year ahead reaches or
        /// passes it, adds a year when it stays below, and only raises iForwardLimit when already
        /// equal to MaxDate.
        /// </summary>
        private void forwardYear()
        {
            this.iReturnLimit = 0;
            if (SelectedDay != MaxDate && int.Parse(this.SelectedDay.AddYears(+1).ToString("yyyyMMdd")) >= int.Parse(MaxDate.ToString("yyyyMMdd")))
            {
                iForwardLimit++;
                SelectedDay = MaxDate;
            }
            else if (int.Parse(this.SelectedDay.AddYears(+1).ToString("yyyyMMdd")) < int.Parse(MaxDate.ToString("yyyyMMdd")))
            {
                iForwardLimit = 0;
                SelectedDay = SelectedDay.AddYears(+1);
            }
            else if (SelectedDay == MaxDate)
                iForwardLimit++;
            refreshCalendar();
        }

        /// <summary>
        /// Replaces the back buffer with one the size of the control; runs from the constructor and
        /// on every resize, and drawingGraphics is taken again because the previous buffer is
        /// disposed.
        /// </summary>
        private void RecreateBuffers()
		{
			//Bộ nhớ đệm cho Control.
			this.backbufferContext.MaximumBuffer = new System.Drawing.Size(this.Width + 1, this.Height + 1);

			//Xác định nơi việc sửa đổi phải được vẽ.
			if(this.backbufferGraphics != null) { this.backbufferGraphics.Dispose(); }
			// Math.Max keeps the allocated area at least 1×1 even when Width or Height is 0;
			// setting MaximumBuffer one pixel larger just before keeps this request within the
			// context's reusable buffer size.
			this.backbufferGraphics = this.backbufferContext.Allocate(this.CreateGraphics(), new System.Drawing.Rectangle(0, 0, Math.Max(this.Width, 1), Math.Max(this.Height, 1)));
			this.drawingGraphics = this.backbufferGraphics.Graphics;

			// Schedules OnPaint, which renders whatever the new buffer holds; the calendar itself
			// is not redrawn here.
			this.Invalidate();
        }

        /// <summary>
        /// Show or hide image toatal day
        /// </summary>
        /// <param name="bShow"></param>
        public void ShowHideImage(bool bShow)
        {
            // Repaints with the hover overlay style (_eventType 1) for the current SelectedDayObj,
            // keeping the existing layout.
            this.drawControl(1);
        }

        #region Overrides methods for proccessing
        /// <summary>
        /// Disposes the components container when called with disposing true; base Control disposal
        /// follows in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the buffer is rebuilt; the rectangle lists keep the old size until refreshCalendar
		/// runs again.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			this.RecreateBuffers();
			base.OnResize(e);
		}

		/// <summary>
		/// Copies the back buffer to the screen; base.OnPaint is not called, so handlers attached
		/// to this control's Paint event are not raised.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			this.backbufferGraphics.Render(pe.Graphics);
		}

		/// <summary>
		/// A click inside the selected marked day repaints it with the click style and raises
		/// DateChanged; then any header button under the pointer runs its navigation step unless
		/// IsRequest is true. Buttons sit in the title band and day cells start below both header
		/// bands, so one click cannot hit both.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
            // SelectedDayObj comes from the last OnMouseMove; the Rect test confirms the click is
            // still inside that cell.
            if (SelectedDayObj != null && SelectedDayObj.ShowPDF)
            {
                RectangleF rect = SelectedDayObj.Rect;
                if (rect.Contains(new PointF(e.X, e.Y)))
                {
                    this.drawControl(2);
                    // DateChanged is raised with SelectedDay as the sender when a handler is
                    // attached.
                    if (DateChanged != null)
                        DateChanged(SelectedDay, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                }
            }

            #region Text mouse click on Button
            for (int i = 0; i < m_ArrRectHeaderButton.Count; i++)
            {
                RectangleF rect = (RectangleF)m_ArrRectHeaderButton[i];
                if (rect.Contains(e.X, e.Y))
                {
                    this.ImageButton = true;
                    // In request mode a button hit is recorded in ImageButton but never navigates.
                    if (!this.IsRequest)
                    {
                        switch (i)
                        {
                            case 0:
                                this.returnYear();
                                break;
                            case 1:
                                this.returnMonth();
                                break;
                            case 2:
                                this.forwardMonth();
                                break;
                            case 3:
                                this.forwardYear();
                                break;
                        }
                    }
                }
            }
            #endregion
            base.OnMouseClick(e);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			// WinForms raises MouseDoubleClick instead of MouseClick for the second press of a
			// double click, so forwarding it makes that press navigate or raise DateChanged like a
			// single click.
			this.OnMouseClick(e);
			base.OnMouseDoubleClick(e);
		}

        /// <summary>
        /// Mouse Down to Control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Marks the mouse as held, so OnMouseMove keeps the pressed style while dragging, and
            // raises the press flag of the button under the pointer with the other three cleared.
            bMouseDown = true;
            #region Text mouse click on Button
            for (int i = 0; i < m_ArrRectHeaderButton.Count; i++)
            {
                RectangleF rect = (RectangleF)m_ArrRectHeaderButton[i];
                if (rect.Contains(e.X, e.Y))
                {
                    this.ImageButton = true;
                    // In request mode no press flag is set, so drawControl's button images stay
                    // under CheckLimitCalendar's control.
                    if (!this.IsRequest)
                    {
                        switch (i)
                        {
                            case 0:
                                bReturnMonth = false;
                                bReturnYear = true;
                                bForwardYear = false;
                                bForwardMonth = false;
                                break;
                            case 1:
                                bReturnMonth = true;
                                bReturnYear = false;
                                bForwardYear = false;
                                bForwardMonth = false;
                                break;
                            case 2:
                                bReturnMonth = false;
                                bReturnYear = false;
                                bForwardYear = false;
                                bForwardMonth = true;
                                break;
                            case 3:
                                bReturnMonth = false;
                                bReturnYear = false;
                                bForwardYear = true;
                                bForwardMonth = false;
                                break;
                        }
                    }
                }
            }
            // Repaints even when no button was hit, so a pressed marked day under the pointer
            // shows at once.
            drawControl(3);
            #endregion
            base.OnMouseDown(e);
        }
        /// <summary>
        /// True between OnMouseDown and OnMouseUp.
        /// </summary>
        bool bMouseDown;
        /// <summary>
        /// Hit-tests only in-month cells, so the pointer over out-of-month cells, headers or
        /// buttons clears SelectedDayObj. Every move repaints the whole control, in pressed style
        /// while the button is held and hover style otherwise.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
		{
            var check = true;
            //Tinh toan vi tri xy cho Day
            for (int i = 0; i < m_ArrRectDayIn.Count; i++)
            {
                if (m_ArrRectDayIn[i].Rect.Contains(e.X, e.Y))
                {
                    this.SelectedDayObj = m_ArrRectDayIn[i];
                    if(bMouseDown)
                        this.drawControl(3);
                    else this.drawControl(1);
                    check = false;
                    break;
                }
            }
            if (check)
            {
                this.SelectedDayObj = null;
                this.drawControl(1);
            }
            base.OnMouseMove(e);
		}

        /// <summary>
        /// Mouse Up on Control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Clears the held state and all press flags, then repaints with the click style;
            // WinForms raises MouseClick before MouseUp, so a click's navigation has already run
            // by now.
            bMouseDown = false;
            bReturnMonth = false;
            bReturnYear = false;
            bForwardYear = false;
            bForwardMonth = false;
            this.drawControl(2);
            base.OnMouseUp(e);
        }
        #endregion
        /// <summary>
        /// Last value passed to ApplyTheme; 0 selects the blue button images.
        /// </summary>
        int theme = 0;
        /// <summary>
        /// Appends one image per button to each of the three lists in button order and copies
        /// header, border, day and text colors from ThemeManager.GetTheme(); the button size comes
        /// from the blue return-year image in both themes.
        /// </summary>
        private void ApplyTheme(int _theme)
        {
            this.theme = _theme;
            if (this.theme == 0)
            {
                this.imgButtons.Add(Penguin.Properties.Resources.return_year_blue);
                this.imgButtons.Add(Penguin.Properties.Resources.return_month_blue);
                this.imgButtons.Add(Penguin.Properties.Resources.forward_month_blue);
                this.imgButtons.Add(Penguin.Properties.Resources.forward_year_blue);

                //Add button when disable
                this.imgDisabledButtons.Add(Penguin.Properties.Resources.return_year_disable_blue);
                this.imgDisabledButtons.Add(Penguin.Properties.Resources.return_month_disable_blue);
                this.imgDisabledButtons.Add(Penguin.Properties.Resources.forward_month_disable_blue);
                this.imgDisabledButtons.Add(Penguin.Properties.Resources.forward_year_disable_blue);

                this.imgClickedButtons.Add(Penguin.Properties.Resources.return_year_click_blue);
                this.imgClickedButtons.Add(Penguin.Properties.Resources.return_month_click_blue);
                this.imgClickedButtons.Add(Penguin.Properties.Resources.forward_month_click_blue);
                this.imgClickedButtons.Add(Penguin.Properties.Resources.forward_year_click_blue);
            }
            else
            {
                this.imgButtons.Add(Penguin.Properties.Resources.return_year_white);
                this.imgButtons.Add(Penguin.Properties.Resources.return_month_white);
                this.imgButtons.Add(Penguin.Properties.Resources.forward_month_white);
                this.imgButtons.Add(Penguin.Properties.Resources.forward_year_white);

                //Add button when disable
                this.imgDisabledButtons.Add(Penguin.Properties.Resources.return_year_disable_white);
                this.imgDisabledButtons.Add(Penguin.Properties.Resources.return_month_disable_white);
                this.imgDisabledButtons.Add(Penguin.Properties.Resources.forward_month_disable_white);
                this.imgDisabledButtons.Add(Penguin.Properties.Resources.forward_year_disable_white);
                //Add button click
                this.imgClickedButtons.Add(Penguin.Properties.Resources.return_year_click_white);
                this.imgClickedButtons.Add(Penguin.Properties.Resources.return_month_click_white);
                this.imgClickedButtons.Add(Penguin.Properties.Resources.forward_month_click_white);
                this.imgClickedButtons.Add(Penguin.Properties.Resources.forward_year_click_white);
            }

            // BorderColor takes the theme's grid color, and header text and day text share the
            // theme's TextColor.
            this.BackgroudHeaderColor = AppCode.ThemeManager.GetTheme().HeaderBackColor;
            this.BorderColor = AppCode.ThemeManager.GetTheme().GridColor;
            this.m_DayOutColor = AppCode.ThemeManager.GetTheme().DayOutColor;
            this.m_DayInColor = AppCode.ThemeManager.GetTheme().DayInColor;
            this.m_DayInHoverColor = AppCode.ThemeManager.GetTheme().DayHoverColor;
            this.m_DayInClickColor = AppCode.ThemeManager.GetTheme().DayClickColor;
            this.m_ButtonHeight = Penguin.Properties.Resources.return_year_blue.Height;
            this.m_ButtonWidth = Penguin.Properties.Resources.return_year_blue.Width;

            this.HeaderTextColor = AppCode.ThemeManager.GetTheme().TextColor;
            this.TextColor = AppCode.ThemeManager.GetTheme().TextColor;
        }
        
        #region Ngon ngu
        /// <summary>
        /// Bien Culture for apply language
        /// </summary>
        private CultureInfo _culInfo;
        /// <summary>
        /// Apply language for control
        /// </summary>
        /// <param name="info"></param>
        public void ApplyLanguage(CultureInfo info)
        {
            // Reads seven weekday labels and three month-header labels for the given culture from
            // the CMTXT resources, replacing HeaderDayText and HeaderMonthText. Nothing is
            // recomputed or redrawn here; the labels appear after the next refreshCalendar, which
            // also clears and rebuilds the title rectangle added below.
            this._culInfo = info;
            rm = new ResourceManager(typeof(Penguin.Languages.CMTXT));
            // The label order here is the column order drawn by drawControl, starting with the red
            // column 0.
            this.m_HeaderDayText = new string[] { rm.GetString("_282",_culInfo), rm.GetString("_283", _culInfo), rm.GetString("_284", _culInfo), rm.GetString("_265", _culInfo), rm.GetString("_266", _culInfo), rm.GetString("_281", _culInfo), rm.GetString("_280", _culInfo) };
            this.m_HeaderMonthText = new string[] { rm.GetString("_187",_culInfo), rm.GetString("_191", _culInfo), rm.GetString("_192", _culInfo) };

            #region Header month year
            // Height / 7 is integer division, so a 320-pixel control gives 45 and the title center
            // sits near y = 11.
            float heightDay = (this.Height / 7);            
            // Only vi-VN and ja-JP add a title rectangle; for other cultures the list keeps
            // whatever calcArrRect last built.
            if (_culInfo.ToString().Equals("vi-VN"))
            {
                string _text = string.Format("{0}/{1} {3} {2}", this.SelectedDay.Year, this.HeaderMonthText[0], this.SelectedDay.Month, this.HeaderMonthText[1]);
                var sizeText = drawingGraphics.MeasureString(_text, this.FontText);
                m_ArrRectHeaderMonthYear.Add(new RectangleF((this.Width / 2) - (sizeText.Width / 2), (heightDay / 4) - (sizeText.Height / 2), sizeText.Width, sizeText.Height));
            }
            else
             if (_culInfo.ToString().Equals("ja-JP"))
            {
                // This string is only measured to size the rectangle; drawControl draws its own
                // year/label format.
                string _text = string.Format("{1} {0}年", this.SelectedDay.Month, this.SelectedDay.Year);
                var sizeText = drawingGraphics.MeasureString(_text, this.FontText);
                m_ArrRectHeaderMonthYear.Add(new RectangleF((this.Width / 2) - (sizeText.Width / 2), (heightDay / 4) - (sizeText.Height / 2), sizeText.Width, sizeText.Height));
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose; the shown code adds
        /// nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
