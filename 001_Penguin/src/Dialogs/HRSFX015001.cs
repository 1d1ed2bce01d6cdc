/*
 * A modal dialog that asks for one e-mail address and returns it through EmailAddress when the
 * user confirms. The constructor builds the controls, loads localized texts from two resource sets
 * and then applies the tooltip setting. The OK handler checks the trimmed text. If the text is
 * empty or holds a "|" separator, it shows an error box and keeps the dialog open. Otherwise it
 * closes with DialogResult.OK. The mouse overrides show tooltips for disabled child controls
 * themselves, and _currentToolTipControl records which tip is currently on screen.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX015000 = Penguin.Languages.HRSFX015000;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using Colors = Penguin.AppCode.ThemeManager;

namespace Penguin.Dialogs
{
    public partial class HRSFX015001 : MasterDialog
    {
        #region メンバ変数
        private string _titleError;
        /// <summary>
        /// Holds the same value as txtMailAddr whenever EmailAddress is assigned.
        /// </summary>
        private string oldMail;

        /// <summary>
        /// Number of e-mail addresses
        /// </summary>
        private int _numberEmail;

        /// <summary>
        /// リソース
        /// </summary>
        private ResourceManager rm;

        /// <summary>
        /// The child control whose tooltip the form is showing, or null when none is shown.
        /// OnMouseMove checks it so the tip is shown once per control and not again on every mouse
        /// move.
        /// </summary>
        private Control _currentToolTipControl;

        /// <summary>
        /// Numbers of the texts of the controls: the resource key is "TXT" and the number.
        /// </summary>
        private enum ControlList
        {
            /// <summary>
            /// Each value becomes a resource key: ButtonOK gives "TXT1". The same number is looked
            /// up in CMTXT for the button captions and in HRSFX015000 for the tooltips and the
            /// label.
            /// </summary>
            ButtonOK = 1,
            ButtonCancel = 2,
            labelMailAddr = 3
        }
        #endregion

        #region メンバ関数
        public HRSFX015001()
        {
            InitializeComponent();
            // This must run before Tooltip, because it creates rm and Tooltip reads from rm; with
            // the order reversed, rm would still be null.
            this.setupControlsEN();
            this.Tooltip(Workspace.TooltipVisible);
        }

        /// <summary>
        /// Gets or sets the mail address
        /// </summary>
        public string EmailAddress
        {
            get { return this.txtMailAddr.Text; }
            set { this.txtMailAddr.Text = value; oldMail = value; }
        }

        /// <summary>
        /// Sets the error title
        /// </summary>
        public string TitleError
        {
            set
            {
                this._titleError = value;
            }
        }

        /// <summary>
        /// Get or set Number Email
        /// </summary>
        public int NumberEmail
        {
            get { return this._numberEmail; }
            set { this._numberEmail = value; }
        }

        /// <summary>
        /// ツールチップ
        /// </summary>
        /// <param name="enable"></param>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            // Enabling loads the button tips from HRSFX015000. Disabling clears them to empty
            // strings, and toolTip1.Active is set to the same flag either way.
            if (enable)
            {
                toolTip1.SetToolTip(this.btnOK, this.rm.GetString("TXT" + (int)ControlList.ButtonOK, this._culInfo));
                toolTip1.SetToolTip(this.btnCancel, this.rm.GetString("TXT" + (int)ControlList.ButtonCancel, this._culInfo));
            }
            else { toolTip1.SetToolTip(this.btnOK, ""); toolTip1.SetToolTip(this.btnCancel, ""); }

            toolTip1.Active = enable;
        }

        #region イベント

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // GetChildAtPoint finds the direct child of the form under the cursor, in the form's
            // client coordinates.
            Control c = GetChildAtPoint(e.Location);
            if (c != null)
            {
                // A tip is shown only for a disabled control and only when no tip is already up. A
                // second disabled control waits until the cursor has passed over empty form area.
                if (c.Enabled == false && _currentToolTipControl == null)
                {
                    string tip = this.toolTip1.GetToolTip(c);
                    // HotSpot is the offset of the hotspot inside the cursor image, not a screen
                    // position, so the tip is placed relative to control c: x to the right and y +
                    // 25 down, for 5000 ms.
                    int x = Cursor.Current.HotSpot.X;
                    int y = Cursor.Current.HotSpot.Y;
                    this.toolTip1.Show(tip, c, x, y + 25, 5000);
                    this._currentToolTipControl = c;
                }
            }
            else
            {
                // Over empty form area, any tip is hidden and the state is reset, so the next
                // disabled control can show its tip.
                if (this._currentToolTipControl != null)
                    this.toolTip1.Hide(this._currentToolTipControl);
                this._currentToolTipControl = null;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (this._currentToolTipControl != null)
                this.toolTip1.Hide(this._currentToolTipControl);
            this._currentToolTipControl = null;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// OnPaint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With ClientSize 310x77 this draws a frame at (5,5) sized 300x37, which ends at y=42
            // and leaves the bottom strip free for the buttons at y=51.
            Rectangle r = new Rectangle(5, 5, this.DisplayRectangle.Width - 10, this.DisplayRectangle.Height - 40);
            e.Graphics.DrawRectangle(new Pen(Colors.GetColors().CRectangle, 1), r);
        }
        #endregion

        /// <summary>
        /// Sets up colors and localized texts of the controls
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.btnCancel.EnableFocus = true;
            this.btnOK.EnableFocus = true;
            this.BackColor = Colors.GetColors().FORMCOLOR;
            // change color for mailaddress
            this.lblMailAddr.ForeColor = Colors.GetColors().LabelColor;
            this.rm = new ResourceManager(typeof(HRSFX015000));
            ResourceManager rs = new ResourceManager(typeof(CMTXT));
            // Button captions come from the shared CMTXT resources and replace the designer's
            // caption on btnOK. The label text comes from this dialog's own resources.
            this.btnOK.Text = rs.GetString("TXT" + (int)ControlList.ButtonOK, this._culInfo);
            this.btnCancel.Text = rs.GetString("TXT" + (int)ControlList.ButtonCancel, this._culInfo);
            this.lblMailAddr.Text = this.rm.GetString("TXT" + (int)ControlList.labelMailAddr, this._culInfo);
        }

        /// <summary>
        /// Event btnOK_Click checking valid mail address
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            HRSFX031002 massageBox = new HRSFX031002();
            massageBox.StartPosition = FormStartPosition.Manual;
            massageBox.TextButton = "OK";
            char[] email = "|".ToCharArray();
            string temp = this.txtMailAddr.Text.Trim();
            // Splitting on '|' detects more than one address: "a@x|b@y" gives two parts and is
            // rejected. These two tests are the only checks made on the text.
            string[] splitMail = temp.Split(email);
            // Text made only of spaces trims to "" and counts as no entry.
            if (temp == "")
            {
                massageBox.Text = this.rm.GetString("MSBTitError", this._culInfo);
                massageBox.TextContent = string.Format(this.rm.GetString("MSBContNoEnterMail", this._culInfo));
                // localtion
                massageBox.Location = CommonUtility.GetCenterLocation(this, massageBox.Bounds);

                HRSFX002000.MakeValidFormLocation(massageBox);

                // The box is centred over this dialog before being shown modally, and this dialog
                // stays open afterwards.
                massageBox.ShowDialog(CommonUtility.GetTopMostForm(this));
            }
            else
            {
                if (splitMail.Length > 1)
                {
                    massageBox.Text = this.rm.GetString("MSBTitError", this._culInfo);
                    // The message is built by inserting the MSBContNoEnterLimited text into the
                    // MSBContNumberLimited format, and the box is made 20 px wider.
                    massageBox.TextContent = string.Format(this.rm.GetString("MSBContNumberLimited", this._culInfo), this.rm.GetString("MSBContNoEnterLimited", this._culInfo));
                    massageBox.Width = massageBox.Width + 20;
                    // localtion
                    massageBox.Location = CommonUtility.GetCenterLocation(this, massageBox.Bounds);

                    HRSFX002000.MakeValidFormLocation(massageBox);

                    massageBox.ShowDialog(CommonUtility.GetTopMostForm(this));
                }
                else
                {
                    // Only a single non-empty entry reaches this point; the caller then reads
                    // EmailAddress.
                    this.DialogResult = DialogResult.OK;

                    this.Close();
                }
            }

        }

        /// <summary>
        /// Event btnCancel_Click for cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so pressing Esc ends here with
            // DialogResult.Cancel as well.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Event HRSFX015001_Load loading form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HRSFX015001_Load(object sender, EventArgs e)
        {
            // The dialog's own location is passed through the same helper used for the error
            // boxes.
            HRSFX002000.MakeValidFormLocation(this);
        }
        #endregion
    }
}
