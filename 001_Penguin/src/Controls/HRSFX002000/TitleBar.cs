/*
 * Draws the top bar as a user control with a logo, a hand-painted strip of user, cross-order,
 * agency and login-time text, a notification button, an optional margin-call panel and a hidden
 * picture box that opens a web page. The constructor runs the designer layout, then LoadContent
 * builds the right-hand panel and the user panel, then starts a 500 ms timer. ApplyTheme picks the
 * images and sizes, and ApplyLanguage fills the text fields that pnlUser_Paint draws and resizes
 * pnlUser from the measured text. The pending-notification flag is shared by the timer, the
 * HaveNotifivation setter and the click handler, which together choose lit, unlit or blinking
 * button images.
 */
using Theme = Penguin.AppCode.ThemeManager;
namespace Penguin.Controls.HRSFX002000 {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using Penguin.AppCode;
    using Penguin.AppCode.Data.Collection;
    using Penguin.AppCode.Data.Setting;
    using Penguin.Data;
    using Penguin.Forms;
    using Penguin.Languages;
    using Penguin.Properties;

    /// <summary>
    /// Summary description for TitleBar.
    /// </summary>
    public partial class TitleBar : ControlBase {
        /// <summary>
        /// Right-docked container created in LoadContent; it holds the notification button and,
        /// when a margin call exists, the margin-call panel.
        /// </summary>
        private System.Windows.Forms.Panel pnl;
        /// <summary>
        /// Read only by ApplyLanguage, so it must be set before ApplyLanguage runs for the agency
        /// label to appear.
        /// </summary>
        bool isAgency = false;
        public bool IsAgency {
            get { return isAgency; }
            set { isAgency = value; }
        }

        private System.Windows.Forms.Panel pnlCallMargin;

        private const string LATESTDATE = "LatedLogin";
        private const string NOTIFY = "Notify";
        /// <summary>
        /// Created in LoadContent, so every later method that touches it depends on the constructor
        /// having finished.
        /// </summary>
        private PButton notifyButton = null;
        private string strNotify;
        /// <summary>
        /// True while a notification is pending; the timer only blinks while this is set, and a
        /// left click clears it.
        /// </summary>
        private bool haveNotification = false;
        /// <summary>
        /// The o-prefixed pair are the unlit images and the other pair the lit ones; all four stay
        /// null until ApplyTheme is called with theme 0 or 1.
        /// </summary>
        private Image oimageBackground = null;
        private Image oimageClick = null;
        private Image imageBackground = null;
        private Image imageClick = null;
        private string url = "http://www.account-open.example/contents/sil/create.php?c=android_login";
        /// <summary>
        /// Caches the last CrossOrder value seen by CheckCrossOrder.
        /// </summary>
        private int crossOrder = 0;
        /// <summary>
        /// Built by ApplyLanguage and ShowHideUserInfoBySetting, then drawn left to right by
        /// pnlUser_Paint.
        /// </summary>
        private string date, lgDate, crosstext, userText, agencyText, timeText;
        private string alias, colon;
        private Font agencyFont;
        CultureInfo culInfo;
        private System.Windows.Forms.Timer _tm;
        private bool isBlink;
        public TitleBar() {
            // Order matters: LoadContent reads pcLogo.Width and so needs the designer controls,
            // and pnlUser only exists after LoadContent, so its BackColor is set afterwards.
            this.InitializeComponent();
            this.LoadContent();
            pnlUser.BackColor = Color.Transparent;

            this.ptbcreatenewuser.Image = Resources.top_shinkikouza;
            this.ptbcreatenewuser.Visible = false;
            // _tm is always null here, so the timer is always created; each 500 ms tick may toggle
            // the blink state.
            if (_tm == null) {
                _tm = new Timer();
                _tm.Interval = 500;
                _tm.Tick += new EventHandler(_tm_Tick);
                _tm.Enabled = true;
            }
        }

        public override void ApplyTheme(int themeType) {
            pcLogo.BackColor = Color.Transparent;
            pnlUser.ForeColor = Theme.Instance().TextColor;

            notifyButton.BackColor = Color.Transparent;
            pnl.BackColor = Color.Transparent;
            // Theme 0 and 1 each swap the bar background, the logo and all four button images and
            // place pnlUser 5 pixels right of the logo; any other value keeps the previous images.
            if (themeType == 0) {
                this.BackgroundImage = Resources.titleBar_bg_blue;
                pcLogo.Image = Resources.lion_logo_blue;
                pcLogo.Width = Resources.lion_logo_blue.Width;
                pcLogo.Height = Resources.lion_logo_blue.Height;
                pnlUser.Left = (pcLogo.Width) + 5;
                imageBackground = Resources.button_oshirase_on_blue;
                imageClick = Resources.button_oshirase_on_click_blue;
                oimageBackground = Resources.button_oshirase_blue;
                oimageClick = Resources.button_oshirase_click_blue;
            } else if (themeType == 1) {
                this.BackgroundImage = Resources.titleBar_bg_white;
                pcLogo.Image = Resources.lion_logo_white;
                pcLogo.Width = Resources.lion_logo_white.Width;
                pcLogo.Height = Resources.lion_logo_white.Height;
                pnlUser.Left = (pcLogo.Width) + 5;
                imageBackground = Resources.button_oshirase_on_white;
                imageClick = Resources.button_oshirase_on_click_white;
                oimageBackground = Resources.button_oshirase_white;
                oimageClick = Resources.button_oshirase_click_white;
            }

            // The height always comes from the blue background, whichever theme is chosen.
            this.Height = Resources.titleBar_bg_blue.Height;

            // Centres the button vertically; for example a 20-pixel image in a 28-pixel bar gives
            // Top 4.
            notifyButton.Top = (this.Height - imageBackground.Height) / 2;
            notifyButton.Height = imageBackground.Height;

            // Resets the button to its unlit images so a theme change never leaves a stale lit
            // frame.
            this.UpdateNotification(false);


        }

        public override void ApplyLanguage(System.Globalization.CultureInfo cul) {
            // Stored so that CheckCrossOrder can reload the cross-order label in the same culture.
            culInfo = cul;
            ResourceManager res = new ResourceManager(typeof(Penguin.Languages.SYLENEX002000));
            agencyFont = new Font(Theme.Instance().DefaultFont.FontFamily, 11, FontStyle.Bold);
            colon = res.GetString("TitleBar06", cul);
            lgDate = res.GetString("LoginDateTitle", cul);
            if (InitValueSetting.Instance().CrossOrder == 1) {
                crosstext = res.GetString("TitleBar09", cul);
            } else {
                crosstext = "";
            }


            if (this.isAgency) {
                agencyText = res.GetString("Agency", cul);
            } else {
                agencyText = "";
            }

            // An empty or null login time gives an empty date, so the time text ends with the
            // label and colon only.
            if (Login.LoginInstance().UserInfoDto.LoginDateTime != null && Login.LoginInstance().UserInfoDto.LoginDateTime != "") {
                date = AppCode.DateTexts.Format(Login.LoginInstance().UserInfoDto.LoginDateTime, 1, "M/d HH:mm");
            } else {
                date = "";
            }
            alias = res.GetString("Alias", cul);
            ShowHideUserInfoBySetting(TradeSetting.Instance().TradeUserInfoDisplaySetting);

            // The four leading spaces separate the time from the text drawn before it.
            timeText = string.Format("    {0}{1}{2}", lgDate, colon, date);
            // Width is the user, cross and time text with three-space gaps in the panel font, plus
            // the agency text in the bold 11-point font, so the panel fits everything
            // pnlUser_Paint draws.
            pnlUser.Width = TextRenderer.MeasureText(userText + "   " + crosstext + "   " + timeText + "   ", pnlUser.Font).Width + TextRenderer.MeasureText(agencyText + "   ", agencyFont).Width;
            // Keeps the picture box 2 pixels to the right of the user panel.
            ptbcreatenewuser.Location = new Point(pnlUser.Location.X + pnlUser.Width + 2, ptbcreatenewuser.Location.Y);
            if (notifyButton != null) {
                strNotify = res.GetString("Notification", cul);
            }
            // Runs last and replaces crosstext with the listCross string, then measures the width
            // again with five-space gaps.
            CheckCrossOrder();
        }
        /// <summary>
        /// A value of 0 shows the customer name, alias and login ID joined by full-width spaces;
        /// any other value masks each character, so a three-letter ID becomes three asterisks. The
        /// masking branch reads both strings with LINQ, so they must not be null.
        /// </summary>
        public void ShowHideUserInfoBySetting(int showHideUserInfo) {
            if (showHideUserInfo == 0) {
                userText = string.Format("{0}　{1}　{2}", Login.LoginInstance().UserInfoDto.CustomerName, alias, Login.LoginInstance().UserInfoDto.LoginId);
            } else {
                string CustomerNameAsterisk = new string(Login.LoginInstance().UserInfoDto.CustomerName.Select(c => '*').ToArray());
                string LoginIdAsterisk = new string(Login.LoginInstance().UserInfoDto.LoginId.Select(c => '*').ToArray());
                userText = string.Format("{0}　{1}　{2}", CustomerNameAsterisk, alias, LoginIdAsterisk);
            }
        }

        private void LoadContent() {
            pnl = new Panel();
            pnl.Margin = new Padding(0);
            pnl.BackgroundImage = this.BackgroundImage;
            // The height set by Size is overwritten two lines later by the display-rectangle
            // height.
            pnl.Size = new Size(197, this.DisplayRectangle.Height + 2);
            pnl.AutoSize = false;
            pnl.Height = this.DisplayRectangle.Height;
            double callamo = 0;
            // An empty margin-call amount counts as zero; any other text goes to double.Parse.
            if (Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.marginCallAmount != "") {
                callamo = double.Parse(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.marginCallAmount);
            }
            bool isMargin = false;
            // A positive amount adds the 102-pixel margin-call panel at the left of pnl and keeps
            // pnl at 197 wide; otherwise pnl narrows to 110 and has no margin-call panel.
            if (callamo > 0) {
                pnlCallMargin = new Panel();
                pnlCallMargin.AutoSize = false;
                pnlCallMargin.Margin = new Padding(0);
                pnlCallMargin.BackgroundImage = Resources.button_margincall;
                pnlCallMargin.Size = new Size(102, 27);
                pnlCallMargin.Left = 1;
                pnlCallMargin.Height = 27;
                pnlCallMargin.Top = 0;
                pnl.BackColor = Color.Transparent;
                pnl.Controls.Add(pnlCallMargin);
                isMargin = true;
            } else {
                pnl.Width = 110;
            }
            pnl.Dock = DockStyle.Right;
            this.Controls.Add(pnl);
            this.notifyButton = new PButton();
            this.notifyButton.BringToFront();
            this.notifyButton.Size = new Size(100, 25);
            // With the margin-call panel the button starts at 102, just past that panel; without
            // it the button sits 18 pixels in.
            if (isMargin) {
                this.notifyButton.Left = 102;
            } else {
                this.notifyButton.Left = 18;
            }
            this.notifyButton.ImageTop = 0;
            this.notifyButton.TextTop = 1;
            this.notifyButton.TextLeft = 20;
            this.notifyButton.EnableHover(false);
            this.notifyButton.EnableBorder = false;
            this.notifyButton.BringToFront();
            this.notifyButton.Click += new EventHandler(this.notifyButton_Click);

            this.notifyButton.MouseEnter += new EventHandler(this.notifyButton_MouseEnter);
            pnl.Controls.Add(this.notifyButton);

            pnlUser = new Panel();
            // Starts at the designer logo width; ApplyTheme later moves it to the themed logo
            // width plus 5.
            pnlUser.Location = new Point(pcLogo.Width, pnl.Location.Y);
            pnlUser.Paint += new PaintEventHandler(this.pnlUser_Paint);
            pnl.BringToFront();
            this.Controls.Add(pnlUser);
        }

        /// <summary>
        /// Draws four strings on one baseline at Y 10, each placed after the measured width of the
        /// one before it plus its spacing; an empty cross or agency text adds no width, so the next
        /// string starts where it would have been.
        /// </summary>
        private void pnlUser_Paint(object sender, PaintEventArgs e) {

            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            Point userTextPoint = new Point(0, 10);
            using (SolidBrush br3 = new SolidBrush(Theme.Instance().TextColor)) {
                e.Graphics.DrawString(userText, pnlUser.Font, br3, userTextPoint);
            }
            int userWidth = TextRenderer.MeasureText(userText + "   ", pnlUser.Font).Width;
            Point crossTextPoint = new Point(userTextPoint.X + userWidth, userTextPoint.Y);
            Point agencyTextPoint;
            using (SolidBrush br4 = new SolidBrush(Theme.Instance().TextColor)) {
                e.Graphics.DrawString(crosstext, pnlUser.Font, br4, crossTextPoint);
                if (crosstext != "") {
                    int crossWidth = TextRenderer.MeasureText(crosstext + "   ", pnlUser.Font).Width;
                    // The agency text is drawn one pixel higher than the rest, in its own bold
                    // font and colour.
                    agencyTextPoint = new Point(crossTextPoint.X + crossWidth, crossTextPoint.Y - 1);
                }
                else {
                    agencyTextPoint = new Point(crossTextPoint.X , crossTextPoint.Y - 1);
                }
            }
            Point timeTextPoint;
            using (SolidBrush br5 = new SolidBrush(Theme.Instance().AgencyTextColor)) {
                e.Graphics.DrawString(agencyText, agencyFont, br5, agencyTextPoint);
                if (agencyText != "") {
                    // Ten pixels are taken off the agency width so the time text starts closer to
                    // it.
                    int agenWidth = TextRenderer.MeasureText(agencyText, agencyFont).Width - 10;
                    timeTextPoint = new Point(agencyTextPoint.X + agenWidth, 10);
                }
                else {
                    timeTextPoint = new Point(agencyTextPoint.X, 10);
                }
            }
            using (SolidBrush br6 = new SolidBrush(Theme.Instance().TextColor)) {
                e.Graphics.DrawString(timeText, pnlUser.Font, br6, timeTextPoint);
            }
        }
        private void notifyButton_MouseEnter(object sender, EventArgs e) {
            // Turning the tooltip off and on again on each entry resets it so it can appear again.
            this.ttTitleBar.Active = false;
            this.ttTitleBar.Active = true;
        }

        private void notifyButton_MouseLeave(object sender, EventArgs e) {
            this.ttTitleBar.Active = true;
        }

        private void notifyButton_MouseHover(object sender, EventArgs e) {
        }

        /// <summary>
        /// Only the left button acts. The pending flag is cleared and the icon set unlit before the
        /// form opens the list. The parent must be Penguin.Forms.HRSFX002000 or the cast throws.
        /// </summary>
        private void notifyButton_Click(object sender, EventArgs e) {
            if (((MouseEventArgs)e).Button == MouseButtons.Left) {
                Penguin.Forms.HRSFX002000 form = (Penguin.Forms.HRSFX002000)this.Parent;

                // Clearing the flag also sets the unlit images and stops the timer from blinking.
                this.HaveNotifivation = false;
                this.UpdateNotification(false);
                form.OpenNotification();
            }

        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // pnl is null while InitializeComponent sets the control size, because LoadContent has
            // not run yet.
            if (pnl != null) {
                Rectangle rect = this.ClientRectangle;
                pnl.Location = new Point(rect.Width - 182, 0);
            }
        }

        public override void Tooltip(bool enable) {
            // Disabling sets an empty string, which removes the tooltip text from the button.
            if (enable) {
                this.ttTitleBar.SetToolTip(this.notifyButton, this.strNotify);
            } else {
                this.ttTitleBar.SetToolTip(this.notifyButton, "");
            }
            base.Tooltip(enable);
        }

        public bool HaveNotifivation {
            set {
                if (this.haveNotification != value) {
                    this.haveNotification = value;
                }
                // Display setting 1 shows steady lit images while a notification is pending; with
                // any other setting the setter shows unlit images and the timer handles blinking.
                if (this.haveNotification && NotificationDisplaySetting.Instance().NotificationDisplay == 1) {
                    this.notifyButton.ImageLeft = this.imageBackground;
                    this.notifyButton.ImageLeftClick = this.imageClick;
                } else {
                    this.notifyButton.ImageLeft = this.oimageBackground;
                    this.notifyButton.ImageLeftClick = this.oimageClick;
                }
            }
        }
        /// <summary>
        /// Only with a pending notification and a display setting other than 1 does each tick flip
        /// isBlink, so lit and unlit frames alternate every 500 ms; with setting 0 the button
        /// blinks, while other values make UpdateNotification show unlit images.
        /// </summary>
        private void _tm_Tick(object sender, EventArgs e) {
            if (!haveNotification) {
                return;
            }
            if (NotificationDisplaySetting.Instance().NotificationDisplay == 1) {
                return;
            }
            this.isBlink = !this.isBlink;
            this.UpdateNotification(this.isBlink);
        }

        /// <summary>
        /// Only display setting 0 honours showBlink; every other setting gets the unlit images.
        /// Invalidate makes the button repaint with the new images.
        /// </summary>
        private void UpdateNotification(bool showBlink) {
            if (NotificationDisplaySetting.Instance().NotificationDisplay == 0) {
                if (showBlink) {
                    this.notifyButton.ImageLeft = this.imageBackground;
                    this.notifyButton.ImageLeftClick = this.imageClick;
                } else {
                    this.notifyButton.ImageLeft = this.oimageBackground;
                    this.notifyButton.ImageLeftClick = this.oimageClick;
                }
            } else {
                this.notifyButton.ImageLeft = this.oimageBackground;
                this.notifyButton.ImageLeftClick = this.oimageClick;
            }
            this.notifyButton.Invalidate();
        }
        public void CheckCrossOrder() {
            if (this.crossOrder != InitValueSetting.Instance().CrossOrder) {
                this.crossOrder = InitValueSetting.Instance().CrossOrder;
            }
            // culInfo is set only by ApplyLanguage, so before that call crosstext is left as it
            // is.
            if (culInfo != null) {
                ResourceManager res = new ResourceManager(typeof(Penguin.Languages.SYLENEX002000));
                if (InitValueSetting.Instance().CrossOrder == 1) {
                    crosstext = res.GetString("listCross", culInfo);
                } else {
                    crosstext = "";
                }
            }
            // Same width formula as ApplyLanguage, but with five-space gaps.
            pnlUser.Width = TextRenderer.MeasureText(userText + "     " + crosstext + "     " + timeText + "     ", pnlUser.Font).Width + TextRenderer.MeasureText(agencyText + "     ", agencyFont).Width;
            ptbcreatenewuser.Location = new Point(pnlUser.Location.X + pnlUser.Width + 2, ptbcreatenewuser.Location.Y);
            this.Invalidate();
        }

        private void ptbcreatenewuser_Click(object sender, EventArgs e) {
            try {
                // Opens the address in url with the system's default handler; any exception is
                // caught and ignored, so a failure leaves the bar unchanged.
                System.Diagnostics.Process.Start(url);
            } catch (Exception) {
            }
        }
    }
}
