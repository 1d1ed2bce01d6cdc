/*
 * A date picker built from a read-only masked text box and a drop-down button; a mouse-down on
 * either opens a popupForm calendar under the text box, or closes it if isShow says it is already
 * open. The popup is created lazily and copies the picker's min/max dates, holiday settings and
 * weekend flag at creation. Picking a date writes the formatted text and value, raises
 * ValueChanged and disposes the popup. The parent form must be a MasterForm, since opening and
 * closing cast ParentForm to it. A delegate gets show/hide tooltip calls as the mouse enters and
 * leaves either child control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.Forms;

namespace Penguin.Controls.Components
{
    [ToolboxBitmap(typeof(ComboBox))]
    public class PDateTimePicker : UserControl
    {
        /// <summary>
        /// Null whenever no popup exists; popupCalendar creates it and the close paths dispose it
        /// and set it back to null. MaxDate and setEnableWeekend forward to it only while it is
        /// non-null.
        /// </summary>
        public popupForm mainForm;
        private bool enable = true;
        private IContainer components;
        private MaskedTextBox maskedTextBox1;
        private ComboBoxButton dropDownBtn;
        /// <summary>
        /// True while the popup counts as open, so the next mouse-down takes the close branch of
        /// popupCalendar instead of showing it.
        /// </summary>
        private bool isShow;
        /// <summary>
        /// Set once a real date has been shown; it picks the source of SelectedDayText and whether
        /// the calendar is preselected from the text box.
        /// </summary>
        private bool hasValue;
        private CultureInfo _culInfo;
        private int _theme;

        #region [P R O P E R T I E S]

        private bool m_IsEnableWeekend;

        /// <summary>
        /// Limits ShowToolTipOnDatePicker to one call per hover; each MouseLeave handler resets it.
        /// </summary>
        private bool m_SendDelegate;
        private IPDateTimePickerDelegate _delegate;

        /// <summary>
        /// Enabling or disabling applies to both child controls, so the button cannot open the
        /// popup while the text box is disabled.
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set
            {
                this.maskedTextBox1.Enabled = value;
                this.dropDownBtn.Enabled = value;
                this.enable = value;
            }
        }
        public IPDateTimePickerDelegate Delegate
        {
            set
            {
                this._delegate = value;
            }
        }

        private bool isManualGetDate;
        private string m_SelectedDayText;

        private DateTime minDate = DateTime.MinValue;
        private DateTime maxDate = DateTime.MaxValue;
        /// <summary>
        /// DateTime.MinValue means no date chosen yet.
        /// </summary>
        private DateTime m_SelectedDayValue = DateTime.MinValue;
        public event EventHandler ValueChanged;

        #endregion [E N D  P R O P E R T I E S]

        public PDateTimePicker()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            InitializeComponent();

            // An empty language setting falls back to en-US; the culture is only handed to the
            // popup when it is created.
            String lang = AppConfig.Instance.AppLanguage;

            if (lang != "")
            {
                _culInfo = CultureInfo.CreateSpecificCulture(lang);
            }
            else
            {
                _culInfo = CultureInfo.CreateSpecificCulture("en-US");
            }

            maskedTextBox1.Text = String.Empty;
            maskedTextBox1.BackColor = System.Drawing.Color.White;
            this.BackColor = maskedTextBox1.BackColor;

            this.BorderStyle = BorderStyle.None;
        }

        public bool IsManualGetDate { get => isManualGetDate; set => isManualGetDate = value; }
        public DateTime MinDate { get => minDate; set => minDate = value; }
        /// <summary>
        /// Also pushed to a popup that is already open, so the limit takes effect without
        /// reopening.
        /// </summary>
        public DateTime MaxDate
        {
            get => maxDate; set
            {
                maxDate = value;
                if (mainForm != null)
                {
                    mainForm.control.MaxDate = this.maxDate;
                }
            }
        }
        public string SelectedDayText
        {
            get
            {
                // With no value, this returns whatever text was assigned, which may differ from
                // what the text box shows.
                return hasValue ? DateTexts.FormatDay(SelectedDayValue) : m_SelectedDayText;
            }
            set
            {
                m_SelectedDayText = value;
            }

        }

        public DateTime SelectedDayValue
        {
            get => m_SelectedDayValue;
            set
            {
                m_SelectedDayValue = value;
                // MinValue and MaxValue are stored but leave the text and hasValue as they were,
                // so clearing the value this way still shows the old date.
                if (m_SelectedDayValue != DateTime.MinValue && m_SelectedDayValue != DateTime.MaxValue)
                {
                    maskedTextBox1.Text = DateTexts.FormatDay(value.Date);
                    hasValue = true;
                }
            }
        }


        void DataSelector_Resize(object sender, EventArgs e)
        {
            // Keeps the button 2 px to the right of the text box as the control is resized.
            dropDownBtn.Left = maskedTextBox1.Right + 2;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Each resize pins the height to 20 px, replacing the 22 px limits set in
            // InitializeComponent.
            MaximumSize = new Size(1000, 20);
            MinimumSize = new Size(0, 20);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.maskedTextBox1 = new MaskedTextBox();
            this.dropDownBtn = new ComboBoxButton();
            this.SuspendLayout();

            this.maskedTextBox1.AllowPromptAsInput = false;
            this.maskedTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.maskedTextBox1.Cursor = Cursors.IBeam;
            this.maskedTextBox1.HidePromptOnLeave = true;
            this.maskedTextBox1.Location = new Point(2, 5);
            this.maskedTextBox1.Mask = string.Empty;
            this.maskedTextBox1.Name = nameof(maskedTextBox1);
            this.maskedTextBox1.ReadOnly = true;
            this.maskedTextBox1.ShortcutsEnabled = false;
            this.maskedTextBox1.Size = new Size(100, 22);
            this.maskedTextBox1.TabIndex = 0;
            this.maskedTextBox1.BorderStyle = BorderStyle.None;
            this.maskedTextBox1.MouseDown += new MouseEventHandler(this.maskedTextBox1_MouseDown);
            this.maskedTextBox1.MouseMove += new MouseEventHandler(this.maskedTextBox1_MouseMove);
            this.maskedTextBox1.MouseLeave += new EventHandler(this.maskedTextBox1_MouseLeave);

            this.dropDownBtn.Location = new Point(103, 1);
            this.dropDownBtn.Name = nameof(dropDownBtn);
            this.dropDownBtn.Size = new Size(16, 18);
            this.dropDownBtn.TabIndex = 1;
            this.dropDownBtn.Text = string.Empty;
            this.dropDownBtn.UseVisualStyleBackColor = true;
            this.dropDownBtn.MouseLeave += new EventHandler(this.comboBox_MouseLeave);
            this.dropDownBtn.MouseMove += new MouseEventHandler(this.comboBox_MouseMove);
            this.dropDownBtn.MouseDown += new MouseEventHandler(this.dropDownBtn_MouseDown);

            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.dropDownBtn);
            this.Controls.Add(this.maskedTextBox1);
            this.MaximumSize = new Size(1000, 22);
            this.MinimumSize = new Size(0, 22);
            this.Name = nameof(PDateTimePicker);
            this.Size = new Size(121, 22);
            this.Resize += new EventHandler(this.DataSelector_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region [m e t h o d]
        public void ResetEmptyTime()
        {
            // Clears the text and hasValue but leaves SelectedDayValue holding the old date.
            this.maskedTextBox1.Text = string.Empty;
            this.hasValue = false;
        }
        public void setEnableWeekend(bool _enable)
        {
            this.m_IsEnableWeekend = _enable;
            // Forwarded only to an existing popup; a new popup reads the flag at creation.
            if (mainForm != null)
            {
                mainForm.control.IsEnableWeekend = this.m_IsEnableWeekend;
            }
        }


        /// <summary>
        /// Toggles the calendar popup, creating and wiring it on first use, and relies on isShow to
        /// choose between showing and closing.
        /// </summary>
        void popupCalendar()
        {
            if (mainForm == null)
            {
                mainForm = new popupForm();
                mainForm.ApplyLanguage(_culInfo);

                mainForm.control.MinDate = MinDate;
                mainForm.control.MaxDate = MaxDate;
                mainForm.control.ListHolidays = Holidays;
                mainForm.control.HolidaysColor = HolidaysColor;
                mainForm.control.EnableHolidays = EnableHolidays;
                mainForm.control.IsEnableWeekend = this.m_IsEnableWeekend;

                mainForm.Closed += new ToolStripDropDownClosedEventHandler(mainForm_Closed);
                mainForm.control.DateChanged += new EventHandler(control_DateChanged);
            }

            // The popup opens 2 px left of the field and just below it (text box height minus 3).
            Point pt = maskedTextBox1.PointToScreen(maskedTextBox1.Location);
            pt.X -= 2;
            pt.Y += (maskedTextBox1.Height - 3);


            ((MasterForm)this.ParentForm).PreventActivation = true;
            // Show runs before the isShow check, so on the close branch the popup is shown and
            // then at once closed, disposed and released.
            mainForm.Show(pt);
            if (!isShow)
            {
                Console.WriteLine("Hiển thị");

                if (hasValue)
                {
                    // The text was written with DateTexts.FormatDay and must parse back with
                    // DateTexts.Culture, or this throws.
                    mainForm.control.SelectedDay = DateTime.Parse(maskedTextBox1.Text, Penguin.AppCode.DateTexts.Culture);
                }

                mainForm.control.refreshCalendar();
                mainForm.Visible = true;
                isShow = true;
            }
            else
            {
                Console.WriteLine("Đóng lại");

                mainForm.Close();
                mainForm.Dispose();
                mainForm = null;
                isShow = false;
            }
        }

        /// <summary>
        /// Only stored; a popup that already exists keeps the culture it was created with.
        /// </summary>
        public void ApplyLanguage(CultureInfo info)
        {
            _culInfo = info;
        }

        /// <summary>
        /// Only stored; nothing in this control reads it.
        /// </summary>
        public void ApplyTheme(int theme)
        {
            _theme = theme;
        }
        #endregion

        #region [E V E N T]
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a one-pixel grey border around the whole client area after normal painting.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(172, 172, 172), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Runs on any popup close, including a click elsewhere; it lifts activation blocking and
        /// reactivates the parent form if that form is still marked active.
        /// </summary>
        private void mainForm_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            Console.WriteLine("Đóng mainForm");
            ((MasterForm)this.ParentForm).PreventActivation = false;
            if (((MasterForm)this.ParentForm).IsActived)
            {
                this.ParentForm.Activate();
            }
            else
            {
                ((MasterForm)this.ParentForm).Actived = false;
            }

            // Width and Height here hold the right and bottom screen edges, not sizes. If the
            // cursor is over this control (text box or drop-down button), isShow stays true, so the
            // MouseDown that follows the auto-close takes the close branch instead of reopening.
            Point bAbsolute = this.PointToScreen(Point.Empty);
            RectangleF rect = new RectangleF(bAbsolute.X, bAbsolute.Y, bAbsolute.X + this.Width, bAbsolute.Y + this.Height);
            // E.g. control at screen (100,50), 121x20: rect is X=100, Y=50, Width=221, Height=70,
            // so a cursor at (150,60) counts as inside and isShow stays true.
            if (!(Cursor.Position.X > rect.X && Cursor.Position.X < rect.Width && Cursor.Position.Y > rect.Y && Cursor.Position.Y < rect.Height))
            {
                Console.WriteLine("Đóng mainForm --> Set is show = false");
                isShow = false;
            }
        }

        private void control_DateChanged(object sender, EventArgs e)
        {
            // The calendar raises DateChanged with the picked DateTime as sender, so the cast
            // depends on that convention.
            DateTime dateSelected = (DateTime)sender;
            maskedTextBox1.Text = DateTexts.FormatDay(dateSelected);
            m_SelectedDayText = DateTexts.FormatDay(dateSelected);
            SelectedDayValue = dateSelected;
            hasValue = true;

            // ValueChanged fires before the popup is closed, so handlers run while mainForm is
            // still set.
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }

            mainForm.Close();
            mainForm.Dispose();
            mainForm = null;
            isShow = false;
        }

        private void maskedTextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // With manual mode on, each mouse-down moves MaxDate to the current time before the
            // popup opens; because DateTime.Now changes, the comparison rarely matches and the
            // assignment nearly always runs.
            if (isManualGetDate)
            {
                if (MaxDate.CompareTo(DateTime.Now) != 0)
                {
                    MaxDate = DateTime.Now;
                }
            }

            popupCalendar();
        }

        private void dropDownBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Same max-date clamp as the text box, so both click targets behave alike.
            if (isManualGetDate)
            {
                if (MaxDate.CompareTo(DateTime.Now) != 0)
                {
                    MaxDate = DateTime.Now;
                }
            }

            popupCalendar();
        }

        /// <summary>
        /// Khi di chuột vào control datePicker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maskedTextBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (_delegate != null && m_SendDelegate == false)
            {
                m_SendDelegate = true;
                _delegate.ShowToolTipOnDatePicker(this);
            }

        }

        /// <summary>
        /// Resets the guard so the next hover sends the tooltip again, then asks the delegate to
        /// hide it.
        /// </summary>
        private void maskedTextBox1_MouseLeave(object sender, EventArgs e)
        {
            m_SendDelegate = false;
            if (_delegate != null)
            {
                _delegate.HideToolTipOnDatePicker(this);
            }
        }

        #region DropDown Button

        private void comboBox_MouseLeave(object sender, EventArgs e)
        {
            m_SendDelegate = false;
            if (_delegate != null)
            {
                _delegate.HideToolTipOnDatePicker(this);
            }
        }

        private void comboBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (_delegate != null && m_SendDelegate == false)
            {
                m_SendDelegate = true;
                _delegate.ShowToolTipOnDatePicker(this);
            }
        }

        #endregion

        #endregion
        #region [ H O L I D A Y S ]

        /// <summary>
        /// The list object itself is handed to the popup at creation, so items added later show up
        /// there, but assigning a new list to Holidays reaches only popups created afterwards.
        /// </summary>
        private List<DateTime> m_holidays = new List<DateTime>();

        public List<DateTime> Holidays
        {
            get { return m_holidays; }
            set { m_holidays = value; }
        }

        /// <summary>
        /// Màu khi ấn vào ngày nghỉ
        /// </summary>
        private Color m_holidaysColor = System.Drawing.Color.Red;

        public Color HolidaysColor
        {
            get { return m_holidaysColor; }
            set { m_holidaysColor = value; }
        }

        private bool m_enableHolidays = false;

        /// <summary>
        /// Copied into the popup only when it is created, like HolidaysColor.
        /// </summary>
        public bool EnableHolidays
        {
            get { return m_enableHolidays; }
            set { m_enableHolidays = value; }
        }

        #endregion
    }
}
