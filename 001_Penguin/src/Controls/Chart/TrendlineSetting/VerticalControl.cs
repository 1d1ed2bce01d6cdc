/*
 * A WinForms user control that edits a point in time and a display side. A day picker plus hour,
 * minute and second text boxes hold the time, and four radio buttons choose the side. A caller
 * applies localized texts and the theme with SetupLanguage, fills the fields with LoadData, checks
 * IsValidate, and then reads the values back with GetDateTime and GetDisplaySide. Key and text
 * handlers keep the time boxes to digits within range, and the date picker ignores typed keys.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;

using Penguin.AppCode;
using Penguin.AppCode.Data;
using static Penguin.Forms.TrendLineSetting;
using StringTable = Penguin.js;
using DisplaySide = Penguin.AppCode.Chart.Trenline.DisplaySides;

using Penguin.Languages;
#endregion

namespace Penguin.Controls.Chart.TrendlineSetting
{
    /// <summary>
    /// Implements IValidate so a host can refuse to accept the settings while any time box is
    /// empty.
    /// </summary>
    public class VerticalControl : UserControl, IValidate
    {
        #region Constructors

        public VerticalControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Members

        private IContainer components;
        private Penguin.Controls.CustomControl.CustomPanel pnVertical;
        private Label lblVerTimeAxis;
        private Label lblVerDisplayLabel;
        private Label lblVerTime;
        private global::Penguin.Controls.Components.PDateTimePicker dtVerDate;
        private TextBox txtVerHour;
        private Label lblVerMin;
        private TextBox txtVerMin;
        private Label lblVerHour;
        private TextBox txtVerSec;
        private Label lblVerSec;
        private CustomRadiobutton radVerNone;
        private CustomRadiobutton radVerDown;
        private CustomRadiobutton radVerBoundary;
        private CustomRadiobutton radVerUp;
        #endregion

        #region Public methods

        /// <summary>
        /// Builds a fresh ResourceManager on each call and looks every caption up in the given
        /// culture. Colors and fonts come from the ThemeManager singleton, so calling this again
        /// after a theme change restyles the control.
        /// </summary>
        public void SetupLanguage(CultureInfo _culInfo)
        {
            System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(typeof(Penguin.Languages.TrendLineSetting));

            lblVerTime.Text = resources.GetString("lblVerTime.Text", _culInfo);
            lblVerDisplayLabel.Text = resources.GetString("lblVerDisplayLabel.Text", _culInfo);
            lblVerTimeAxis.Text = resources.GetString("lblVerTimeAxis.Text", _culInfo);
            lblVerHour.Text = resources.GetString("lblVerHour.Text", _culInfo);
            lblVerMin.Text = resources.GetString("lblVerMin.Text", _culInfo);
            lblVerSec.Text = resources.GetString("lblVerSec.Text", _culInfo);

            radVerUp.Text = resources.GetString("radVerUp.Text", _culInfo);
            radVerBoundary.Text = resources.GetString("radVerBoundary.Text", _culInfo);
            radVerDown.Text = resources.GetString("radVerDown.Text", _culInfo);
            radVerNone.Text = resources.GetString("radVerNone.Text", _culInfo);

            lblVerMin.ForeColor = lblVerHour.ForeColor = radVerNone.ForeColor = radVerDown.ForeColor =
            radVerBoundary.ForeColor = radVerUp.ForeColor = lblVerTimeAxis.ForeColor = 
            lblVerDisplayLabel.ForeColor = lblVerMin.ForeColor = lblVerHour.ForeColor =
            lblVerTime.ForeColor = lblVerSec.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;

            lblVerTime.Font = lblVerSec.Font = lblVerMin.Font = lblVerHour.Font =
            lblVerDisplayLabel.Font = lblVerTimeAxis.Font = radVerUp.Font =
            radVerBoundary.Font = radVerDown.Font = radVerNone.Font = Penguin.AppCode.ThemeManager.GetInstance().Font;
        }
        /// <summary>
        /// Only the date part of startDate goes to the picker; its hour, minute and second are
        /// written to the text boxes as plain numbers, so 9:05 shows as "9" and "5". Codes 0, 4, 3
        /// and 5 check None, Up, Boundary and Down; any other code leaves the radio buttons as they
        /// were.
        /// </summary>
        public void LoadData(DateTime startDate, int displaySide)
        {
            dtVerDate.SelectedDayValue = startDate;
            txtVerHour.Text = startDate.Hour.ToString();
            txtVerMin.Text = startDate.Minute.ToString();
            txtVerSec.Text = startDate.Second.ToString();
            if (displaySide == 0)
            {
                radVerNone.Checked = true;
                return;
            }
            if (displaySide == 4)
            {
                radVerUp.Checked = true;
                return;
            }
            if (displaySide == 3)
            {
                radVerBoundary.Checked = true;
                return;
            }
            if (displaySide == 5)
            {
                radVerDown.Checked = true;
            }
        }

        /// <summary>
        /// Takes only the day from the picker and the time from the text boxes: hour "9", minute
        /// "5" and second "30" give 09:05:30 on that day. int.Parse throws on an empty box, so
        /// IsValidate must pass before this is called.
        /// </summary>
        public DateTime GetDateTime()
        {
            return new DateTime(dtVerDate.SelectedDayValue.Year, dtVerDate.SelectedDayValue.Month,
                dtVerDate.SelectedDayValue.Day, int.Parse(txtVerHour.Text), int.Parse(txtVerMin.Text),
                int.Parse(txtVerSec.Text));
        }

        /// <summary>
        /// The buttons are tested in the order Up, Down, Boundary. When none is checked, the result
        /// falls back to none.
        /// </summary>
        public int GetDisplaySide()
        {
            if (radVerUp.Checked)
                return (int) DisplaySide.top;
            if (radVerDown.Checked)
                return (int) DisplaySide.bottom;
            if (radVerBoundary.Checked)
                return (int) DisplaySide.center;
            return (int) DisplaySide.none;
        }

        #endregion

        #region Method events

        /// <summary>
        /// KeyPress filtering misses pasted text, so this handler checks the whole text again. Text
        /// rejected by Common.IsNumber is cleared, and any value above 23 is replaced with a fixed
        /// string.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox) sender).Text))
                ((TextBox) sender).Text = "";
            else
            {
                if (!string.IsNullOrEmpty(((TextBox) sender).Text) && int.Parse(((TextBox) sender).Text) > 23)
                    ((TextBox) sender).Text = StringTable.bta(284430);
            }
        }

        /// <summary>
        /// Digits and control characters such as Backspace pass through; every other key is
        /// swallowed.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Shared by the minute and second boxes. It applies the same checks as the hour handler,
        /// with a limit of 59.
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox) sender).Text))
                ((TextBox) sender).Text = "";
            else
            {
                if (!string.IsNullOrEmpty(((TextBox) sender).Text) && int.Parse(((TextBox) sender).Text) > 59)
                    ((TextBox) sender).Text = StringTable.bta(284668);
            }
        }

        #endregion

        #region IValidate Members

        /// <summary>
        /// Only checks that each time box has text; the ranges are enforced by the change handlers.
        /// On failure it shows a localized message in the parent workspace's culture and returns
        /// false.
        /// </summary>
        public bool IsValidate()
        {
            if (string.IsNullOrEmpty(txtVerHour.Text) ||
                string.IsNullOrEmpty(txtVerMin.Text) ||
                string.IsNullOrEmpty(txtVerSec.Text))
            {
                ResourceManager resources1 = new ResourceManager(typeof(OrderMessages));
                CultureInfo cultureInfo1 = Workspace.Parent.Culture;

                string stringValue = resources1.GetString
                    ("IaatOrderMessageSTConfirmM", cultureInfo1);
                string stringValue1 = resources1.GetString("IaatOrderMessageSTConfirmCaption", cultureInfo1);

                CommonUtility.ShowMessage(stringValue, StringTable.bta(284637), stringValue1, Workspace.Parent);
                return false;
            }
            return true;
        }
        #endregion

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Swallows all typed keys, so the date can change only through the picker itself.
        /// </summary>
        private void dtVerDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. Each time box takes at most two characters, and the seconds box
        /// reuses the minute handlers, so it is limited to 59 as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnVertical = new Penguin.Controls.CustomControl.CustomPanel();
            this.radVerNone = new CustomRadiobutton();
            this.dtVerDate = new global::Penguin.Controls.Components.PDateTimePicker();
            this.radVerDown = new CustomRadiobutton();
            this.radVerUp = new CustomRadiobutton();
            this.txtVerHour = new TextBox();
            this.radVerBoundary = new CustomRadiobutton();
            this.lblVerMin = new Label();
            this.txtVerMin = new TextBox();
            this.lblVerHour = new Label();
            this.txtVerSec = new TextBox();
            this.lblVerSec = new Label();
            this.lblVerTimeAxis = new Label();
            this.lblVerDisplayLabel = new Label();
            this.lblVerTime = new Label();
            this.pnVertical.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnVertical
            // 
            this.pnVertical.Controls.Add(this.radVerNone);
            this.pnVertical.Controls.Add(this.dtVerDate);
            this.pnVertical.Controls.Add(this.radVerDown);
            this.pnVertical.Controls.Add(this.radVerBoundary);
            this.pnVertical.Controls.Add(this.txtVerHour);
            this.pnVertical.Controls.Add(this.radVerUp);
            this.pnVertical.Controls.Add(this.lblVerMin);
            this.pnVertical.Controls.Add(this.txtVerMin);
            this.pnVertical.Controls.Add(this.lblVerHour);
            this.pnVertical.Controls.Add(this.txtVerSec);
            this.pnVertical.Controls.Add(this.lblVerSec);
            this.pnVertical.Controls.Add(this.lblVerTimeAxis);
            this.pnVertical.Controls.Add(this.lblVerDisplayLabel);
            this.pnVertical.Controls.Add(this.lblVerTime);
            this.pnVertical.Location = new Point(3, 3);
            this.pnVertical.Name = StringTable.bta(284608);
            this.pnVertical.Size = new Size(318, 76);
            this.pnVertical.TabIndex = 1;
            // 
            // radVerNone
            // 
            this.radVerNone.AutoSize = true;
            this.radVerNone.DisableForeColor = Color.Empty;
            this.radVerNone.Location = new Point(232, 49);
            this.radVerNone.Name = StringTable.bta(284619);
            this.radVerNone.Size = new Size(46, 24);
            this.radVerNone.TabIndex = 11;
            this.radVerNone.TabStop = true;
            this.radVerNone.Text = StringTable.bta(284600);
            this.radVerNone.UseVisualStyleBackColor = true;
            // 
            // dtVerDate
            // 
            this.dtVerDate.BackColor = Color.White;
            this.dtVerDate.Enable = true;
            this.dtVerDate.EnableHolidays = true;
            this.dtVerDate.HolidaysColor = Color.Red;
            this.dtVerDate.IsManualGetDate = false;
            this.dtVerDate.Location = new Point(52, 2);
            this.dtVerDate.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtVerDate.MaximumSize = new Size(1000, 20);
            this.dtVerDate.MinDate = new DateTime(0L);
            this.dtVerDate.MinimumSize = new Size(0, 20);
            this.dtVerDate.Name = StringTable.bta(284606);
            this.dtVerDate.SelectedDayText = null;
            this.dtVerDate.SelectedDayValue = new DateTime(0L);
            this.dtVerDate.Size = new Size(100, 20);
            this.dtVerDate.TabIndex = 16;
            this.dtVerDate.KeyPress += new KeyPressEventHandler(this.dtVerDate_KeyPress);
            // 
            // radVerDown
            // 
            this.radVerDown.AutoSize = true;
            this.radVerDown.DisableForeColor = Color.Empty;
            this.radVerDown.Location = new Point(172, 49);
            this.radVerDown.Name = StringTable.bta(284586);
            this.radVerDown.Size = new Size(46, 24);
            this.radVerDown.TabIndex = 10;
            this.radVerDown.TabStop = true;
            this.radVerDown.Text = StringTable.bta(284600);
            this.radVerDown.UseVisualStyleBackColor = true;
            // 
            // radVerBoundary
            // 
            this.radVerBoundary.AutoSize = true;
            this.radVerBoundary.DisableForeColor = Color.Empty;
            this.radVerBoundary.Location = new Point(106, 49);
            this.radVerBoundary.Name = StringTable.bta(284565);
            this.radVerBoundary.Size = new Size(52, 24);
            this.radVerBoundary.TabIndex = 9;
            this.radVerBoundary.TabStop = true;
            this.radVerBoundary.Text = StringTable.bta(284548);
            this.radVerBoundary.UseVisualStyleBackColor = true;
            // 
            // txtVerHour
            // 
            this.txtVerHour.Location = new Point(156, 3);
            this.txtVerHour.MaxLength = 2;
            this.txtVerHour.Name = StringTable.bta(284554);
            this.txtVerHour.Size = new Size(27, 19);
            this.txtVerHour.TabIndex = 18;
            this.txtVerHour.TextAlign = HorizontalAlignment.Right;
            this.txtVerHour.TextChanged += new EventHandler(this.txtHour_TextChanged);
            this.txtVerHour.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // radVerUp
            // 
            this.radVerUp.AutoSize = true;
            this.radVerUp.DisableForeColor = Color.Empty;
            this.radVerUp.Location = new Point(52, 49);
            this.radVerUp.Name = StringTable.bta(284274);
            this.radVerUp.Size = new Size(40, 24);
            this.radVerUp.TabIndex = 8;
            this.radVerUp.TabStop = true;
            this.radVerUp.Text = StringTable.bta(284263);
            this.radVerUp.UseVisualStyleBackColor = true;
            // 
            // lblVerMin
            // 
            this.lblVerMin.AutoSize = true;
            this.lblVerMin.Location = new Point(231, 6);
            this.lblVerMin.Margin = new Padding(3);
            this.lblVerMin.Name = StringTable.bta(284268);
            this.lblVerMin.Size = new Size(20, 13);
            this.lblVerMin.TabIndex = 19;
            this.lblVerMin.Text = StringTable.bta(284246);
            // 
            // txtVerMin
            // 
            this.txtVerMin.Location = new Point(204, 3);
            this.txtVerMin.MaxLength = 2;
            this.txtVerMin.Name = StringTable.bta(284251);
            this.txtVerMin.Size = new Size(27, 19);
            this.txtVerMin.TabIndex = 20;
            this.txtVerMin.TextAlign = HorizontalAlignment.Right;
            this.txtVerMin.TextChanged += new EventHandler(this.txtMinute_TextChanged);
            this.txtVerMin.KeyPress += new KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblVerSec
            // 
            this.lblVerSec.AutoSize = true;
            this.lblVerSec.Location = new Point(277, 6);
            this.lblVerSec.Margin = new Padding(3);
            this.lblVerSec.Name = StringTable.bta(284229);
            this.lblVerSec.Size = new Size(20, 13);
            this.lblVerSec.TabIndex = 19;
            this.lblVerSec.Text = StringTable.bta(284239);
            // 
            // txtVerSec
            // 
            this.txtVerSec.Location = new Point(250, 3);
            this.txtVerSec.MaxLength = 2;
            this.txtVerSec.Name = StringTable.bta(284211);
            this.txtVerSec.Size = new Size(27, 19);
            this.txtVerSec.TabIndex = 20;
            this.txtVerSec.TextAlign = HorizontalAlignment.Right;
            this.txtVerSec.TextChanged += new EventHandler(this.txtMinute_TextChanged);
            this.txtVerSec.KeyPress += new KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblVerHour
            // 
            this.lblVerHour.AutoSize = true;
            this.lblVerHour.Location = new Point(185, 6);
            this.lblVerHour.Margin = new Padding(0);
            this.lblVerHour.Name = StringTable.bta(284221);
            this.lblVerHour.Size = new Size(22, 13);
            this.lblVerHour.TabIndex = 17;
            this.lblVerHour.Text = StringTable.bta(284200);
            // 
            // lblVerTimeAxis
            // 
            this.lblVerTimeAxis.AutoSize = true;
            this.lblVerTimeAxis.Location = new Point(7, 55);
            this.lblVerTimeAxis.Name = StringTable.bta(284203);
            this.lblVerTimeAxis.Size = new Size(39, 13);
            this.lblVerTimeAxis.TabIndex = 10;
            this.lblVerTimeAxis.Text = StringTable.bta(284203);
            // 
            // lblVerDisplayLabel
            // 
            this.lblVerDisplayLabel.AutoSize = true;
            this.lblVerDisplayLabel.Location = new Point(7, 30);
            this.lblVerDisplayLabel.Name = StringTable.bta(284160);
            this.lblVerDisplayLabel.Size = new Size(39, 13);
            this.lblVerDisplayLabel.TabIndex = 9;
            this.lblVerDisplayLabel.Text = StringTable.bta(284160);
            // 
            // lblVerTime
            // 
            this.lblVerTime.AutoSize = true;
            this.lblVerTime.Location = new Point(7, 7);
            this.lblVerTime.Name = StringTable.bta(284019);
            this.lblVerTime.Size = new Size(39, 13);
            this.lblVerTime.TabIndex = 8;
            this.lblVerTime.Text = StringTable.bta(284019);
            // 
            // VerticalControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.pnVertical);
            this.Size = new Size(342, 81);
            this.pnVertical.ResumeLayout(false);
            this.pnVertical.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
