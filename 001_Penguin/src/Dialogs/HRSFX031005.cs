/*
 * Shows a message dialog with an alert icon, text, a check box and one button, and sizes itself to
 * fit the text. Every constructor chains to the (content, chkText) one, which builds the controls,
 * applies Settings styling and sets the text through TextContent; the bool and delegate
 * constructors then set isModel. In modal mode OK sets DialogResult; otherwise it closes and
 * disposes the form. OnClosed passes the check box state to _onCloseDelegate when one is set, and
 * IsShowAgain returns the same state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.AppCode;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;


namespace Penguin.Dialogs
{
    /// <summary>
    /// Confirmation message with button 
    /// </summary>
    public class HRSFX031005 : MasterDialog
    {
        #region Private variables

        /// <summary>
        /// Minimize Height
        /// </summary>
           private const int MINHEIGHT = 80;

        /// <summary>
        /// Minimize Width
        /// </summary>
           private const int MINWIDTH = 230;

        #endregion

        #region Delegate on closing

        /// <summary>
        /// this delegate is used to edit the inforamtion
        /// </summary>
        /// <param name="isResult">checkbox value when clilcking(checked/uncheck)</param>
        public delegate void OnCloseDelegateDelegate(bool isResult);

        /// <summary>
        /// OnCloseDelegateDelegate
        /// </summary>
        public OnCloseDelegateDelegate _onCloseDelegate;


        #endregion

        #region Contructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public HRSFX031005()
            : this(string.Empty, string.Empty)
        {

        }

        /// <summary>
        /// Constructor with IsModel
        /// </summary>
        /// <param name="_isModel">given true or false value for modal</param>
        public HRSFX031005(bool _isModel)
            : this(string.Empty, string.Empty)
        {
            // Runs after the chained constructor has already built and sized the dialog.
            isModel = _isModel;
        }

        /// <summary>
        /// Constructor with OnCloseDelegate
        /// </summary>
        /// <param name="onCloseDelegate">when close dialog</param>
        public HRSFX031005(OnCloseDelegateDelegate onCloseDelegate)
            : this(string.Empty, string.Empty)
        {
            // A dialog with a close callback is always non-modal, so OK closes and disposes it
            // directly.
            isModel = false;
            _onCloseDelegate = onCloseDelegate;
        }
        /// <summary>
        /// The initializer runs before any constructor body, so the default is true until the bool
        /// or delegate constructor overwrites it.
        /// </summary>
        private bool isModel = true;

        /// <summary>
        /// Constructor with Content,CheckBox
        /// </summary>
        /// <param name="content">set label content text</param>
        /// <param name="chkText">Set Button Return Content Control</param>
        public HRSFX031005(string content, string chkText)
        {
            // setupControlsEN must run before TextContent, because TextContent measures the label
            // against the 230-px starting width set there.
            InitializeComponent();

            setupControlsEN();
            this.TextContent = content;
            this.chkShowAgain.Text = chkText;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Setup controls
        /// </summary>
        protected override void setupControlsEN()
        {
            // Starts from the minimum size of 230x80, so the centering in TextContent works from a
            // known width.
            this.Height = MINHEIGHT;
            this.Width = MINWIDTH;
            //
            //lblDetail
            //
            lbContent.TextAlign = ContentAlignment.MiddleLeft;
            // AutoSize is off by default here; TextContent turns it on briefly to measure the
            // text.
            lbContent.AutoSize = false;
            lbContent.BackColor = Color.Transparent;
            //
            //chkShowAgain
            //
            this.chkShowAgain.Font = Settings.FontLabel;
            this.chkShowAgain.ForeColor = Settings.TextFontColor;
            //
            //HRSFX031005
            //
            this.BackColor = Settings.BackGroundColor;
            //
            //lbContent
            //
            this.lbContent.ForeColor = Settings.TextFontColor;
            //
            //btnOK
            //
            btnOK.EnableFocus = true;
        }

        #endregion

        #region Event
        /// <summary>
        /// Delegate when closing the dialog and call the delegate
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (this._onCloseDelegate != null)
            {
                // Called after base.OnClosed with the check box state at close time; in non-modal
                // mode this happens inside Close, before Dispose.
                this._onCloseDelegate(this.chkShowAgain.Checked);
            }
        }

        /// <summary>
        /// Close the dialog and return value = OK (lock)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (isModel)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Close raises OnClosed, so the callback runs before Dispose releases the
                // controls.
                this.Close();
                this.Dispose();
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// Set Content for label
        /// </summary>
        public string TextContent
        {
            set
            {
                lbContent.Text = value;
                // Replaces a fixed character sequence with eight spaces before the label is
                // measured.
                lbContent.Text = lbContent.Text.Replace(js.bta(158483), "".PadRight(8));
                lbContent.AutoSize = true;
                Size contentSize = lbContent.Size;
                int contentHeight = contentSize.Height;
                int contentWidth = contentSize.Width;
                // Short text is centered together with the icon. Example: a 150-px label and a
                // 32-px icon give 162 < 230, so with Width 230, len = (230-182)/2 = 24: the icon
                // goes to Left 24 and the label to 56.
                if (contentWidth > 0 && contentWidth + this.pictureBox1.Width - 20 < MINWIDTH)
                {
                    int len = (this.Width - (contentWidth + this.pictureBox1.Width)) / 2;

                    this.pictureBox1.Left = len < 0 ? 20 : len;
                    this.lbContent.Left = this.pictureBox1.Left + this.pictureBox1.Width;
                }
                int iconHeight = this.pictureBox1.Height + 10;
                lbContent.AutoSize = false;
                contentHeight = contentHeight > iconHeight ? contentHeight : iconHeight;
                contentWidth = contentWidth > MINWIDTH ? contentWidth : MINWIDTH;
                this.lbContent.Top = 10;
                // Text shorter than the icon area (icon height 30 + 10 = 40) gets height 40;
                // taller text gets its own height plus 20.
                this.lbContent.Height = contentSize.Height < iconHeight ? iconHeight : contentSize.Height + 20;
                // Places the check box directly below the label.
                this.chkShowAgain.Top = this.lbContent.Bottom;

                // The difference between Height and DisplayRectangle.Height is the frame and title
                // bar, so the client area fits the label, 50 px for the button area, and the check
                // box. Setting Height and Width raises OnResize, which then lays out the button,
                // label and icon.
                this.Height = this.lbContent.Height + (this.Height - this.DisplayRectangle.Height) + 50 + chkShowAgain.Height;
                this.Width = contentWidth + (this.Width - this.DisplayRectangle.Width) + this.pictureBox1.Width + 30;


                // Repaints so that OnPaint draws the border at the new size.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Set text Button
        /// </summary>
        public string TextButton
        {
            set
            {
                btnOK.Text = value;
            }
        }

        /// <summary>
        /// Seth text CheckBox
        /// </summary>
        public string TextCheckBox
        {
            set
            {
                this.chkShowAgain.Text = value;
            }
        }

        #endregion


        #region Overrides


        /// <summary>
        /// Setup location controls on Resize this form
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The fields are null if a resize happens before InitializeComponent creates the
            // controls.
            if (this.btnOK != null)
            {
                //
                //Button OK
                //
                int btnX = (this.DisplayRectangle.Width - this.btnOK.Width) / 2;
                this.btnOK.Left = btnX;
                int btnY = this.DisplayRectangle.Height - this.btnOK.Height - 5;
                this.btnOK.Top = btnY;
            }
            if (lbContent != null)
            {
                // Runs after TextContent resizes the form, so the label ends up 5 px right of the
                // icon and the icon is centered vertically on it. Example: label Top 10 and Height
                // 40 with a 30-px icon give icon Y = 15.
                lbContent.Width = this.DisplayRectangle.Width - this.pictureBox1.Width-20;
                lbContent.Location = new Point(this.pictureBox1.Location.X + this.pictureBox1.Width+5, lbContent.Location.Y);
                int pictureBoxY = lbContent.Location.Y + (lbContent.Height - this.pictureBox1.Height) / 2;
                this.pictureBox1.Location = new Point(this.pictureBox1.Location.X, pictureBoxY);
            }
        }

        /// <summary>
        /// Draw Border for form
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border leaves 50 px at the bottom for the button.
            Rectangle rect = new Rectangle(5, 5, this.DisplayRectangle.Width - 10, this.DisplayRectangle.Height - 50);
            e.Graphics.DrawRectangle(new Pen(Settings.BorderColor, 1), rect);
        }

        /// <summary>
        /// Setup show in center of parent
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void HRSFX031005_Load(object sender, System.EventArgs e)
        {
            HRSFX002000.MakeValidFormLocation(this);
        }	

		#endregion

       #region Auto generated

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.pictureBox1 = new System.Windows.Forms.PictureBox();
          this.btnOK = new Penguin.Controls.Components.PCButton();
          this.lbContent = new System.Windows.Forms.Label();
          this.chkShowAgain = new System.Windows.Forms.CheckBox();
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
          this.SuspendLayout();
          // 
          // pictureBox1
          // 
          this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
          this.pictureBox1.Image = global::Penguin.Properties.Resources.icon_alert;
          this.pictureBox1.Location = new System.Drawing.Point(11, 11);
          this.pictureBox1.Name = "pictureBox1";
          this.pictureBox1.Size = new System.Drawing.Size(32, 30);
          this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          this.pictureBox1.TabIndex = 0;
          this.pictureBox1.TabStop = false;
          // 
          // btnOK
          // 
          this.btnOK.BackColor = System.Drawing.Color.Transparent;
          this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.btnOK.Location = new System.Drawing.Point(127, 85);
          this.btnOK.Name = "btnOK";
          this.btnOK.ReadOnly = false;
          this.btnOK.Size = new System.Drawing.Size(75, 21);
          this.btnOK.TabIndex = 1;
          this.btnOK.Text = "F1:確定";
          this.btnOK.UseVisualStyleBackColor = true;
          this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
          // 
          // lbContent
          // 
          this.lbContent.AutoSize = true;
          this.lbContent.Location = new System.Drawing.Point(67, 8);
          this.lbContent.Name = "lbContent";
          this.lbContent.Size = new System.Drawing.Size(39, 13);
          this.lbContent.TabIndex = 1;
          this.lbContent.Text = "Label1";
          this.lbContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // chkShowAgain
          // 
          this.chkShowAgain.AutoSize = true;
          this.chkShowAgain.Location = new System.Drawing.Point(15, 67);
          this.chkShowAgain.Name = "chkShowAgain";
          this.chkShowAgain.Size = new System.Drawing.Size(91, 17);
          this.chkShowAgain.TabIndex = 2;
          this.chkShowAgain.Text = "Show me again";
          this.chkShowAgain.UseVisualStyleBackColor = true;
          // 
          // HRSFX031005
          // 
          this.AcceptButton = this.btnOK;
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.CancelButton = this.btnOK;
          this.ClientSize = new System.Drawing.Size(329, 114);
          this.Controls.Add(this.chkShowAgain);
          this.Controls.Add(this.lbContent);
          this.Controls.Add(this.pictureBox1);
          this.Controls.Add(this.btnOK);
          this.DeattachedLocation = new System.Drawing.Point(18, 40);
          this.DetachedSizeForShowDialog = new System.Drawing.Size(335, 149);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          this.LocationForShowDialog = new System.Drawing.Point(15, 15);
          this.Name = "HRSFX031005";
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Load += new System.EventHandler(this.HRSFX031005_Load);
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

      }


      #endregion

      #region Auto generated Variable

      /// <summary>
      /// Button OK
      /// </summary>
     private Penguin.Controls.Components.PCButton btnOK;

     private System.ComponentModel.IContainer components;
      private PictureBox pictureBox1;
      private Label lbContent;
      private CheckBox chkShowAgain;

      #endregion

       #endregion

        #region IsShowAgain Property

        /// <summary>
        /// Check is show again
        /// </summary>
        /// <returns>return value is bool</returns>
        public bool IsShowAgain
        {
            // Returns the same check box state that OnClosed passes to the callback.
            get { return chkShowAgain.Checked; }
        }
        #endregion
    }
}
