/*
 * Shows a two-button (OK and Cancel) version of the message dialog, with the same text-driven
 * sizing, check box and optional close callback. Modal instances end by setting DialogResult;
 * non-modal ones close and dispose themselves. OnClosed reports whether DialogResult is OK, plus
 * the check box state. AutoDesign swaps in a fixed light-gray background and a black border, but
 * the constructor's call to setupControlsEN sees it as false, because a caller cannot set it
 * before construction; OnPaint reads it on every paint.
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
    /// Confirmation message with 2 Button OK and Cance
    /// </summary>
    public class HRSFX031006 : MasterDialog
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

        /// <summary>
        /// Design mode
        /// </summary>
           private bool autoDesign;

        #endregion

        #region Delegate on closing

        /// <summary>
        /// this delegate is used to edit the inforamtion
        /// </summary>
        /// <param name="isOK">IsOK</param>
        /// <param name="isResult">checkbox value on closing(checked/uncheck)</param>
        public delegate void OnCloseDelegateDelegate(bool isOK, bool isResult);

        /// <summary>
        /// OnCloseDelegateDelegate
        /// </summary>
        public OnCloseDelegateDelegate _onCloseDelegate;


        #endregion

        #region Constructor

        /// <summary>
        /// Constructor default
        /// </summary>
        public HRSFX031006()
            : this(string.Empty, string.Empty)
        {

        }

        /// <summary>
        /// Constructor with IsModel
        /// </summary>
        /// <param name="_isModel">_isModel</param>
        public HRSFX031006(bool _isModel)
            : this(string.Empty, string.Empty)
        {
            // Runs after the chained constructor has built and sized the dialog.
            isModel = _isModel;
        }

        /// <summary>
        /// Constructor with OnCloseDelegate
        /// </summary>
        /// <param name="onCloseDelegate">onCloseDelegate</param>
        public HRSFX031006(OnCloseDelegateDelegate onCloseDelegate)
            : this(string.Empty, string.Empty)
        {
            // A dialog with a callback and no mode flag is non-modal, so both buttons close and
            // dispose it directly.
            isModel = false;
            _onCloseDelegate = onCloseDelegate;
        }

        /// <summary>
        /// Constructor with IsModel and OnCloseDelegate
        /// </summary>
        /// <param name="_isModel">_isModel</param>
        /// <param name="onCloseDelegate">onCloseDelegate</param>
        public HRSFX031006(bool _isModel,OnCloseDelegateDelegate onCloseDelegate)
            : this(string.Empty, string.Empty)
        {
            // Lets a modal dialog still report through the callback; OnClosed then passes along
            // the DialogResult that the button set.
            isModel = _isModel;
            _onCloseDelegate = onCloseDelegate;
        }
        /// <summary>
        /// The initializer runs before any constructor body, so the default is true until a
        /// constructor overwrites it.
        /// </summary>
        private bool isModel = true;

        /// <summary>
        /// Constructor with Content,CheckBox
        /// </summary>
        /// <param name="content">Content</param>
        /// <param name="chkText">CheckBox</param>
        public HRSFX031006(string content, string chkText)
        {
            InitializeComponent();

            // Must run before TextContent, which measures the label against the 230-px starting
            // width set here.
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
            this.Height = MINHEIGHT;
            this.Width = MINWIDTH;
            //
            //lblDetail
            //
            lbContent.TextAlign = ContentAlignment.MiddleLeft;
            lbContent.AutoSize = false;
            lbContent.BackColor = Color.Transparent;
            //
            //chkShowAgain
            //
            this.chkShowAgain.Font = Settings.FontLabel;
            this.chkShowAgain.ForeColor = Settings.TextFontColor;
            //
            //HRSFX031006
            //
            if (autoDesign)
            {
                // autoDesign is false during construction, so this branch only applies if
                // setupControlsEN runs again after AutoDesign is set.
                this.BackColor = Color.FromArgb(239, 239, 239);
            }
            else
            {
                this.BackColor = Settings.BackGroundColor;
            }
            //
            //lbContent
            //
            this.lbContent.ForeColor = Settings.TextFontColor;
            //
            //btnOK
            //
            btnOK.EnableFocus = true;

            // btnCancel
            //
            btnCancel.EnableFocus = true;

            //
            //Set color Button
            //

            btnOK.BorderColor = Settings.BorderButtonNormalColor;
            // Both buttons get the same normal, no-focus and focus colors from Settings.
            btnOK.BackgroundButton = Settings.BackGroundButtonNoFocusColor;
            btnOK.BorderFocusColor = Settings.BorderButtonFocusColor;

            btnCancel.BorderColor = Settings.BorderButtonNormalColor;
            btnCancel.BackgroundButton = Settings.BackGroundButtonNoFocusColor;
            btnCancel.BorderFocusColor = Settings.BorderButtonFocusColor;

        }

        #endregion

        #region Event
        /// <summary>
        /// Delegate when closing the dialog and call the delegate
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // The first argument is true only when DialogResult is OK, which a click on btnOK sets
            // in both modes; the second is the check box state at close time.
            base.OnClosed(e);
            if (this._onCloseDelegate != null)
            {
                this._onCloseDelegate( this.DialogResult == DialogResult.OK,chkShowAgain.Checked);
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
                // Close raises OnClosed, so the callback runs before Dispose. After Close,
                // DialogResult reads as Cancel unless something set it earlier, so the callback's
                // first argument is false here.
                this.Close();
                this.Dispose();
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// Set Content for lable
        /// </summary>
        public string TextContent
        {
            set
            {
                lbContent.Text = value;
                // Replaces a fixed character sequence with eight spaces before the label is
                // measured.
                lbContent.Text = lbContent.Text.Replace(js.bta(159998), "".PadRight(8));
                lbContent.AutoSize = true;
                Size contentSize = lbContent.Size;
                int contentHeight = contentSize.Height;
                int contentWidth = contentSize.Width;
                // Short text is centered together with the icon, e.g. a 150-px label with a 32-px
                // icon at Width 230 puts the icon at Left 24 and the label at 56.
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
                // Text shorter than the icon area (30 + 10 = 40 px) gets height 40; taller text
                // gets its own height plus 20.
                this.lbContent.Height = contentSize.Height < iconHeight ? iconHeight : contentSize.Height + 20;

                // Unlike the one-button dialog, the check box is not moved here; its Bottom|Left
                // anchor keeps it at the same distance from the bottom as the form grows.
                this.Height = this.lbContent.Height + (this.Height - this.DisplayRectangle.Height) + 50 + chkShowAgain.Height;
                this.Width = contentWidth + (this.Width - this.DisplayRectangle.Width) + this.pictureBox1.Width + 30;


                this.Invalidate();
            }
        }


        public string TextOKButton
        {
            set
            {
                btnOK.Text = value;
            }
        }

        public string TextCancelButton
        {
            set
            {
                btnCancel.Text = value;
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


        /// <summary>
        /// Design mode can call from other class when want to paint except inputmonth.(Will not design with principle)
        /// </summary>
        public bool AutoDesign
        {
            get
            {
                // Read by OnPaint on every paint and by setupControlsEN when it runs.
                return  this.autoDesign;
            }
            set
            {
                this.autoDesign =value;
            }
        }

        #endregion

        #region Overrides


        /// <summary>
        /// Setup location controls on Resize this form
        /// </summary>
        /// <param name="e"></param>
  protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.btnOK != null)
            {
                //
                //Button OK
                //
                int btnX = (this.DisplayRectangle.Width / 2) - this.btnOK.Width-5;
                // OK ends 5 px left of the center and Cancel starts 10 px right of OK. Example: a
                // 329-px client area gives OK Left 164-75-5 = 84 and Cancel Left 84+75+10 = 169.
                this.btnOK.Left = btnX;
                int btnY = this.DisplayRectangle.Height - this.btnOK.Height - 3;
                this.btnOK.Top = btnY;
                //
                //Button Cancel
                //
                btnCancel.Top = btnY;
                btnCancel.Left = btnOK.Right + 10;
            }
            if (lbContent != null)
            {
                // Label width is the client width minus the icon width minus 20; the icon is then
                // centered vertically on the label.
                lbContent.Width = this.DisplayRectangle.Width - this.pictureBox1.Width - 20;
                lbContent.Location = new Point(this.pictureBox1.Location.X + this.pictureBox1.Width + 5, lbContent.Location.Y);
                int pictureBoxY = lbContent.Location.Y + (lbContent.Height - this.pictureBox1.Height) / 2;
                this.pictureBox1.Location = new Point(this.pictureBox1.Location.X, pictureBoxY);
            }
        }
       
        /// <summary>
        /// Draw Border for form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = new Rectangle(5, 5, this.DisplayRectangle.Width - 10, this.DisplayRectangle.Height - 50);
            Graphics g = e.Graphics;
            // Chooses the border color: the Settings color normally, black when AutoDesign is set.
            if (!autoDesign)
            {
                g.DrawRectangle(new Pen(Settings.BorderColor, 1), rect);
            }
            else
            {
                g.DrawRectangle(new Pen(Color.Black, 1), rect);
            }
        }

      private void HRSFX031005_Load(object sender, EventArgs e)
      {
          // Passes the form to HRSFX002000.MakeValidFormLocation when it loads.
          HRSFX002000.MakeValidFormLocation(this);
      }	


		#endregion

        #region Button Click

        /// <summary>
        /// Close Dialog and return value = Cancel
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
      private void btnCancel_Click(object sender, EventArgs e)
      {
          // Mirrors btnOK_Click: modal instances end with Cancel, non-modal ones close and dispose
          // at once.
          if (isModel)
          {
              this.DialogResult = DialogResult.Cancel;
          }
          else
          {
              this.Close();
              this.Dispose();
          }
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
          this.btnCancel = new Penguin.Controls.Components.PCButton();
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
          this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.btnOK.Location = new System.Drawing.Point(81, 87);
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
          this.chkShowAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.chkShowAgain.AutoSize = true;
          this.chkShowAgain.Location = new System.Drawing.Point(15, 72);
          this.chkShowAgain.Name = "chkShowAgain";
          this.chkShowAgain.Size = new System.Drawing.Size(91, 17);
          this.chkShowAgain.TabIndex = 2;
          this.chkShowAgain.Text = "Show me again";
          this.chkShowAgain.UseVisualStyleBackColor = true;
          // 
          // btnCancel
          // 
          this.btnCancel.BackColor = System.Drawing.Color.Transparent;
          this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.btnCancel.Location = new System.Drawing.Point(173, 87);
          this.btnCancel.Name = "btnCancel";
          this.btnCancel.ReadOnly = false;
          this.btnCancel.Size = new System.Drawing.Size(75, 21);
          this.btnCancel.TabIndex = 3;
          this.btnCancel.Text = "F12:取消";
          this.btnCancel.UseVisualStyleBackColor = true;
          this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
          // 
          // HRSFX031006
          // 
          this.AcceptButton = this.btnOK;
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.CancelButton = this.btnCancel;
          this.ClientSize = new System.Drawing.Size(329, 114);
          this.Controls.Add(this.btnCancel);
          this.Controls.Add(this.chkShowAgain);
          this.Controls.Add(this.lbContent);
          this.Controls.Add(this.pictureBox1);
          this.Controls.Add(this.btnOK);
          this.DeattachedLocation = new System.Drawing.Point(18, 40);
          this.DetachedSizeForShowDialog = new System.Drawing.Size(347, 161);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          this.LocationForShowDialog = new System.Drawing.Point(19, 19);
          this.Name = "HRSFX031006";
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Load += new System.EventHandler(this.HRSFX031005_Load);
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
      private PCButton btnCancel;
        #endregion

      #endregion

      #region IsCheck Property

      /// <summary>
      /// IsCheck
      /// </summary>
        public bool IsCheck
        {
            // Returns the same check box state that OnClosed passes to the callback.
            get { return chkShowAgain.Checked; }
        }
        #endregion
    }
}
