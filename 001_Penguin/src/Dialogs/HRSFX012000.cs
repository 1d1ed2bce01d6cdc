/*
 * Edits the sound settings held in PSound for the dealt sound and for the alert, alert-up and
 * alert-down sounds: volume, mute, which built-in sound or custom file to play, and how many times
 * to play. The constructor builds the controls, localises them, wires the handlers, and then
 * copies the current PSound values into both the controls and a set of snapshot fields. Mute
 * boxes, sound radios and the Listen buttons write to PSound straight away, so a preview plays the
 * new choice. btnDone_Click writes every value and sets isDone. Cancel, or any close without
 * isDone, writes the snapshot back through ResetDefaultSoundSetting. One file dialog serves four
 * browse buttons, and its Tag routes the chosen path back to the right text box.
 */
using ThemesColor = Penguin.AppCode.ThemeManager;
namespace Penguin.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Penguin;
    using Penguin.AppCode;
    using Penguin.AppCode.Data;
    using Penguin.Controls;
    using Penguin.Controls.Components;
    using Penguin.Controls.CustomControl;
    using Penguin.Forms;
    using Penguin.Languages;
    using HRSFX002000 = Penguin.Forms.HRSFX002000;
    using Penguin.Properties;

    /// <summary>
    /// Dialog derived from MasterDialog; setupControlsEN, Tooltip, OnResize, OnMouseLeave and
    /// Dispose override members of that base chain.
    /// </summary>
    public class HRSFX012000 : MasterDialog
    {
        #region Fields

        /// <summary>
        /// Play, pause and stop images in off, on and on-click variants; InitControls fills all
        /// nine from either the _blue or the _white resource set, depending on Theme.
        /// </summary>
        private Image song_sound_setting_play_off;
        private Image song_sound_setting_play_on;
        private Image song_sound_setting_play_on_click;
        private Image song_sound_setting_pause_off;
        private Image song_sound_setting_pause_on;
        private Image song_sound_setting_pause_on_click;
        private Image song_sound_setting_stop_off;
        private Image song_sound_setting_stop_on;
        private Image song_sound_setting_stop_on_click;
        /// <summary>
        /// Tag values put on openFileDialogSound before it opens, so openFileDialogSound_FileOk can
        /// tell which path text box receives the chosen file.
        /// </summary>
        private const string SPECIFY_ALERT_FILE = "SPECIFY_ALERT_FILE";
        private const string SPECIFY_ALERT_UP_FILE = "SPECIFY_ALERT_UP_FILE";
        private const string SPECIFY_ALERT_DOWN_FILE = "SPECIFY_ALERT_DOWN_FILE";
        private const string SPECIFY_DEALT_FILE = "SPECIFY_DEALT_FILE";
        private const string SPECIFY_SAMPLE_LISTENING_FILE = "SPECIFY_SAMPLE_LISTENING_FILE";
        /// <summary>
        /// Looks up every localised string of this dialog; each call passes _culInfo as the
        /// culture.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX012000));
        /// <summary>
        /// Replaced in InitControls by a colour that depends on Theme.
        /// </summary>
        private Color songBackgroundColor = Color.FromArgb(102, 170, 253);
        /// <summary>
        /// Snapshot of PSound taken in InitControls when the dialog opens: the mute flags
        /// (m_isInit...), volumes, selected sound numbers and custom file paths.
        /// ResetDefaultSoundSetting writes exactly these back, which undoes every change this
        /// dialog made to PSound before btnDone_Click.
        /// </summary>
        private bool m_isInitDealt;
        private int deal;
        private bool m_isInitAlert;
        private bool m_isInitAlertUp;
        private bool m_isInitAlertDown;
        private int alert;
        private int alertUp;
        private int alertDown;
        private int alertSoundSelectedNumber;
        private int alertUpSoundSelectedNumber;
        private int alertDownSoundSelectedNumber;
        private int dealtSoundSelectedNumber;
        private string filePathAlert;
        private string filePathAlertUp;
        private string filePathAlertDown;
        private string filePathDeal;
        /// <summary>
        /// Set only by btnDone_Click; StopSoundPlaying reads it on close to decide whether the
        /// snapshot must be restored.
        /// </summary>
        private bool isDone = false;
        /// <summary>
        /// Disabled child of customGroupBoxDealt whose tooltip was shown by hand, or null when none
        /// is showing. customGroupBoxDealt_MouseMove uses it so the tooltip is shown once instead
        /// of on every mouse move.
        /// </summary>
        private System.Windows.Forms.Control ctrl_CurrentToolTipControl = null;

        #endregion


        #region Constructors

        /// <summary>
        /// Order matters: the controls must exist before anything touches them. The handlers wired
        /// in SetupAlertSoundSettingEvent are already attached when InitControls sets the
        /// checkboxes, so chkAlertUpMute and chkAlertDownMute raise CheckedChanged during loading
        /// and write back the same value that was just read.
        /// </summary>
        public HRSFX012000()
        {
            InitializeComponent();
            setupControlsEN();
            SetupAlertSoundSettingEvent();
            InitControls();
        }

        #endregion


        #region Init Controls

        /// <summary>
        /// Copies PSound into the controls and the snapshot fields, attaches the remaining handlers
        /// and picks the theme images. chkAlertMute and chkDealtMute get their CheckedChanged
        /// handlers only after their first Checked values are set, so loading them does not write
        /// to PSound.
        /// </summary>
        private void InitControls()
        {
            // Volumes range from 1 to 100. A PSound volume outside that range makes the
            // NumericUpDown.Value setters below throw ArgumentOutOfRangeException.
            this.numAlertCtr.Minimum = this.numAlertUpCtr.Minimum = this.numAlertDownCtr.Minimum = this.numDealtCtr.Minimum = 1;
            this.numDealtCtr.Maximum = this.numAlertDownCtr.Maximum = this.numAlertUpCtr.Maximum = this.numAlertCtr.Maximum = 100;

            this.numAlertCtr.Value = PSound.VolumnAlert;
            // Selecting the whole text means typing into the box replaces the number instead of
            // adding to it.
            this.numAlertCtr.Select(0, this.numAlertCtr.Text.Length);
            this.numAlertUpCtr.Value = PSound.VolumnAlertUp;
            this.numAlertCtr.Select(0, this.numAlertUpCtr.Text.Length);
            this.numAlertDownCtr.Value = PSound.VolumnAlertDown;
            this.numAlertCtr.Select(0, this.numAlertDownCtr.Text.Length);
            this.chkAlertMute.Checked = PSound.MuteAlert;
            this.chkAlertUpMute.Checked = PSound.MuteAlertUp;
            this.chkAlertDownMute.Checked = PSound.MuteAlertDown;
            // Snapshot values kept for ResetDefaultSoundSetting.
            this.m_isInitAlert = PSound.MuteAlert;
            this.m_isInitAlertUp = PSound.MuteAlertUp;
            this.m_isInitAlertDown = PSound.MuteAlertDown;
            this.alert = PSound.VolumnAlert;
            this.alertUp = PSound.VolumnAlertUp;
            this.alertDown = PSound.VolumnAlertDown;

            // alert/up/down:
            this.chkSetTurningPointAlertSound.Checked = PSound.IsSetTurningPointAlertSound;
            // Called directly because the checkbox's CheckedChanged handler is attached only in
            // HRSFX012000_Load, so setting Checked above does not enable or disable the tab's
            // controls by itself.
            EnableAlertTurningPointControls(PSound.IsSetTurningPointAlertSound);

            // Sound numbers use 5 for a custom file and 1 to 4 for the built-in sounds; 0 means
            // the standard sound, as mapped by the GetCurrentSelected... and SetSelected...
            // methods.
            this.alertSoundSelectedNumber = PSound.AlertSoundSelectedNumber;
            this.alertUpSoundSelectedNumber = PSound.AlertUpSoundSelectedNumber;
            this.alertDownSoundSelectedNumber = PSound.AlertDownSoundSelectedNumber;
            this.filePathAlert = PSound.FilePathAlert;
            this.filePathAlertUp = PSound.FilePathAlertUp;
            this.filePathAlertDown = PSound.FilePathAlertDown;
            // SetTextBoxContent also gives each path box a tooltip when the path is too wide to
            // show.
            this.SetTextBoxContent(this.textBoxAlertSpecifyFile, this.filePathAlert);
            this.SetTextBoxContent(this.textBoxAlertUpSpecifyFile, this.filePathAlertUp);
            this.SetTextBoxContent(this.textBoxAlertDownSpecifyFile, this.filePathAlertDown);
            // Checks the radio for each stored number and enables the path box only for number 5.
            this.SetSelectedSoundAlertOption(this.alertSoundSelectedNumber);
            this.SetSelectedSoundAlertUpOption(this.alertUpSoundSelectedNumber);
            this.SetSelectedSoundAlertDownOption(this.alertDownSoundSelectedNumber);

            this.numDealtCtr.Minimum = 1;
            this.numDealtCtr.Maximum = 100;
            this.numDealtCtr.Value = PSound.VolumnDeal;
            this.numDealtCtr.Select(0, this.numDealtCtr.Text.Length);
            this.chkDealtMute.Checked = PSound.MuteDeal;
            // Dealt snapshot values, restored by ResetDefaultSoundSetting.
            this.m_isInitDealt = PSound.MuteDeal;
            this.deal = PSound.VolumnDeal;
            this.dealtSoundSelectedNumber = PSound.DealtSoundSelectedNumber;
            this.filePathDeal = PSound.FilePathDeal;
            this.SetTextBoxContent(this.textBoxDealtSpecifyFile, this.filePathDeal);
            this.SetSelectedSoundDealtOption(this.dealtSoundSelectedNumber);

            // Set number of play sound:
            this.numNumberOfAlert.Minimum = 1;
            // Play counts range from 1 to 20. The designer's starting Value of 50 drops to 20 when
            // Maximum is set, and the stored count must lie between 1 and 20 or the Value setter
            // throws.
            this.numNumberOfAlert.Maximum = 20;
            this.numNumberOfAlert.Value = PSound.NumberOfAlert;
            // The up and down count boxes get this same handler in SetupAlertSoundSettingEvent.
            this.numNumberOfAlert.LostFocus += this.NumNumberOfAlert_LostFocus;
            this.numNumberOfAlert.Select(0, this.numAlertCtr.Text.Length);

            this.numNumberOfAlertDown.Minimum = 1;
            this.numNumberOfAlertDown.Maximum = 20;
            this.numNumberOfAlertDown.Value = PSound.NumberOfAlertDown;
            this.numNumberOfAlertDown.Select(0, this.numAlertDownCtr.Text.Length);

            this.numNumberOfAlertUp.Minimum = 1;
            this.numNumberOfAlertUp.Maximum = 20;
            this.numNumberOfAlertUp.Value = PSound.NumberOfAlertUp;
            this.numNumberOfAlertUp.Select(0, this.numAlertUpCtr.Text.Length);

            // Addd events:
            this.chkAlertMute.CheckedChanged += this.chkAlertMute_CheckedChanged;
            this.chkDealtMute.CheckedChanged += this.chkDealtMute_CheckedChanged;
            // The same handler serves the up and down browse buttons, which are attached in
            // SetupAlertSoundSettingEvent; the handler tells them apart by Name.
            this.pcButtonAlertSpecifyFile.Click += this.pcButtonAlertSpecifyFile_Click;
            this.pcButtonDealtSpecifyFile.Click += this.pcButtonDealtSpecifyFile_Click;
            // Shows tooltips by hand for disabled children of the dealt group box; see
            // customGroupBoxDealt_MouseMove.
            this.customGroupBoxDealt.MouseMove += this.customGroupBoxDealt_MouseMove;
            this.customGroupBoxDealt.MouseLeave += this.customGroupBoxDealt_MouseLeave;
            this.flowLayoutPanelContainer.Paint += this.flowLayoutPanelContainer_Paint;

            // Determine theme here:
            if (Theme == 0)
            {
                // A Theme of 0 takes the _blue images, and any other value takes the _white ones;
                // the background colour also differs between the two branches.
                this.songBackgroundColor = Color.FromArgb(255, 202, 1);
                // Sets song Sprite Sheets for theme blue:
                this.song_sound_setting_play_off = Resources.song_sound_setting_play_off_blue;
                this.song_sound_setting_play_on = Resources.song_sound_setting_play_on_blue;
                this.song_sound_setting_play_on_click = Resources.song_sound_setting_play_on_click_blue;
                this.song_sound_setting_pause_off = Resources.song_sound_setting_pause_off_blue;
                this.song_sound_setting_pause_on = Resources.song_sound_setting_pause_on_blue;
                this.song_sound_setting_pause_on_click = Resources.song_sound_setting_pause_on_click_blue;
                this.song_sound_setting_stop_off = Resources.song_sound_setting_stop_off_blue;
                this.song_sound_setting_stop_on = Resources.song_sound_setting_stop_on_blue;
                this.song_sound_setting_stop_on_click = Resources.song_sound_setting_stop_on_click_blue;
            }
            else
            {
                this.songBackgroundColor = Color.FromArgb(102, 170, 253);
                // Sets song Sprite Sheets for theme white:
                this.song_sound_setting_play_off = Resources.song_sound_setting_play_off_white;
                this.song_sound_setting_play_on = Resources.song_sound_setting_play_on_white;
                this.song_sound_setting_play_on_click = Resources.song_sound_setting_play_on_click_white;
                this.song_sound_setting_pause_off = Resources.song_sound_setting_pause_off_white;
                this.song_sound_setting_pause_on = Resources.song_sound_setting_pause_on_white;
                this.song_sound_setting_pause_on_click = Resources.song_sound_setting_pause_on_click_white;
                this.song_sound_setting_stop_off = Resources.song_sound_setting_stop_off_white;
                this.song_sound_setting_stop_on = Resources.song_sound_setting_stop_on_white;
                this.song_sound_setting_stop_on_click = Resources.song_sound_setting_stop_on_click_white;
            }
        }

        #endregion


        #region Alert Sound Setting Events

        /// <summary>
        /// Wires the turning-point tab's controls to the same handlers the main alert controls use,
        /// except for the radios. Each shared handler compares the sender's Name to tell the alert,
        /// up and down controls apart. This runs before InitControls, so these handlers already
        /// fire while values are being loaded.
        /// </summary>
        private void SetupAlertSoundSettingEvent()
        {
            this.tabAlertSetting.SelectedIndexChanged += this.TabAlertSetting_SelectedIndexChanged;
            this.pcButtonAlertUpSpecifyFile.Click += this.pcButtonAlertSpecifyFile_Click;
            this.pcButtonAlertDownSpecifyFile.Click += this.pcButtonAlertSpecifyFile_Click;
            this.numNumberOfAlertUp.LostFocus += this.NumNumberOfAlert_LostFocus;
            this.numNumberOfAlertDown.LostFocus += this.NumNumberOfAlert_LostFocus;
            this.chkAlertDownMute.CheckedChanged += this.chkAlertMute_CheckedChanged;
            this.chkAlertUpMute.CheckedChanged += this.chkAlertMute_CheckedChanged;
            this.btnAlertDownListen.Click += this.btnAlertListen_Click;
            this.btnAlertUpListen.Click += this.btnAlertListen_Click;

            // Added radio buuton for tab ALERT_UP_SOUND:
            this.radioButtonAlertUpSound1.Click += this.radioAlertUpSound_Click;
            this.radioButtonAlertUpSound2.Click += this.radioAlertUpSound_Click;
            this.radioButtonAlertUpSound3.Click += this.radioAlertUpSound_Click;
            this.radioButtonAlertUpSound4.Click += this.radioAlertUpSound_Click;
            this.radioButtonAlertUpStandard.Click += this.radioAlertUpSound_Click;
            this.radioButtonAlertUpSpecifyFile.Click += this.radioAlertUpSound_Click;

            // Added radio buuton for tab ALERT_DOWN_SOUND:
            this.radioButtonAlertDownSound1.Click += this.radioAlertDownSound_Click;
            this.radioButtonAlertDownSound2.Click += this.radioAlertDownSound_Click;
            this.radioButtonAlertDownSound3.Click += this.radioAlertDownSound_Click;
            this.radioButtonAlertDownSound4.Click += this.radioAlertDownSound_Click;
            this.radioButtonAlertDownStandard.Click += this.radioAlertDownSound_Click;
            this.radioButtonAlertDownSpecifyFile.Click += this.radioAlertDownSound_Click;
        }

        /// <summary>
        /// Attached only in HRSFX012000_Load, after InitControls has applied the loaded state once.
        /// </summary>
        private void chkSetTurningPointAlertSound_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableAlertTurningPointControls(this.chkSetTurningPointAlertSound.Checked);
        }

        /// <summary>
        /// Sets the tab control to 132 pixels tall for the first tab and 290 for the turning-point
        /// tab, and colours the selected tab's caption as active. HRSFX012000_Load calls it with
        /// null arguments to apply the first-tab state; the arguments are never read.
        /// flowLayoutPanelContainer is set to GrowAndShrink, so it follows the new height.
        /// </summary>
        private void TabAlertSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabAlertSetting.SelectedIndex == 0)
            {
                this.tabAlertSetting.Size = new Size(this.tabAlertSetting.Width, 132);
                this.tabAlertSound.ForeColor = ThemesColor.CfontActiveEnable;
                this.tabTurningPointAlertSound.ForeColor = ThemesColor.CfontActiveDisable;
            }
            else
            {
                this.tabAlertSetting.Size = new Size(this.tabAlertSetting.Width, 290);
                this.tabAlertSound.ForeColor = ThemesColor.CfontActiveDisable;
                this.tabTurningPointAlertSound.ForeColor = ThemesColor.CfontActiveEnable;
            }

            // Repaints so the tab captions and the border drawn by flowLayoutPanelContainer_Paint
            // match the new size.
            this.Refresh();
        }

        /// <summary>
        /// Enables or disables every direct child of the turning-point tab except
        /// chkSetTurningPointAlertSound, which must stay usable so the user can turn the other
        /// controls back on. The radios, path boxes and browse buttons sit inside the two panels,
        /// so they follow their panel's Enabled state.
        /// </summary>
        private void EnableAlertTurningPointControls(bool enable)
        {
            foreach (System.Windows.Forms.Control ctrlObj in this.tabTurningPointAlertSound.Controls)
            {
                // Matched by Name string, so renaming the checkbox in the designer would make this
                // loop disable the checkbox as well.
                if (ctrlObj.Name != "chkSetTurningPointAlertSound")
                {
                    ctrlObj.Enabled = enable;
                }
                if (ctrlObj is PCButton)
                {
                    (ctrlObj as PCButton).Enabled = enable;
                }
            }
        }
        /// <summary>
        /// Shared by the three play-count boxes, which are told apart by Name. Controls[1] of a
        /// NumericUpDown is its inner edit box, a TextBox, whose text can hold what the user typed
        /// before it reaches Value. Text that is not a whole number after trimming is replaced by 1
        /// in both the text and Value. This way, once focus has left the box, the int.Parse and
        /// Convert.ToInt32 calls on that text get a number.
        /// </summary>
        private void NumNumberOfAlert_LostFocus(object sender, EventArgs e)
        {
            if ((sender as System.Windows.Forms.NumericUpDown).Name == this.numNumberOfAlert.Name)
            {
                int temp = 0;
                // Example: a box holding only spaces trims to an empty string, fails TryParse and
                // becomes 1; a box holding 7 parses and is left unchanged.
                if (!int.TryParse(((this.numNumberOfAlert.Controls[1] as System.Windows.Forms.TextBox).Text.Trim()), out temp))
                {
                    (this.numNumberOfAlert.Controls[1] as System.Windows.Forms.TextBox).Text = "1";
                    this.numNumberOfAlert.Value = 1;
                }
            }
            else if ((sender as System.Windows.Forms.NumericUpDown).Name == this.numNumberOfAlertUp.Name)
            {
                int temp = 0;
                if (!int.TryParse(((this.numNumberOfAlertUp.Controls[1] as System.Windows.Forms.TextBox).Text.Trim()), out temp))
                {
                    (this.numNumberOfAlertUp.Controls[1] as System.Windows.Forms.TextBox).Text = "1";
                    this.numNumberOfAlertUp.Value = 1;
                }
            }
            else if ((sender as System.Windows.Forms.NumericUpDown).Name == this.numNumberOfAlertDown.Name)
            {
                int temp = 0;
                if (!int.TryParse(((this.numNumberOfAlertDown.Controls[1] as System.Windows.Forms.TextBox).Text.Trim()), out temp))
                {
                    (this.numNumberOfAlertDown.Controls[1] as System.Windows.Forms.TextBox).Text = "1";
                    this.numNumberOfAlertDown.Value = 1;
                }
            }
        }
        /// <summary>
        /// Draws a one-pixel border in ThemesColor.Cline1 on the container panel. The rectangle
        /// comes from the dialog's own DisplayRectangle: for a 498 by 486 client area it starts at
        /// (5, 5), is 488 by 441, and so ends 40 pixels above the bottom edge.
        /// </summary>
        private void flowLayoutPanelContainer_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(5, 5, this.DisplayRectangle.Width - 10, this.DisplayRectangle.Height - 45);
            g.DrawRectangle(new Pen(ThemesColor.Cline1, 1), r);
        }

        #endregion


        #region Sound Setting

        private void InitSoundSetting()
        {
        }

        /// <summary>
        /// Writes the dealt mute flag to PSound at once, so a preview and every other reader of
        /// PSound see it before btnDone_Click; cancelling restores m_isInitDealt.
        /// </summary>
        private void chkDealtMute_CheckedChanged(object sender, EventArgs e)
        {
            PSound.MuteDeal = (sender as System.Windows.Forms.CheckBox).Checked;
        }
        /// <summary>
        /// Shared by the three alert mute boxes, which are told apart by Name; each one writes its
        /// own PSound flag immediately, and the snapshot undoes it on cancel.
        /// </summary>
        private void chkAlertMute_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as System.Windows.Forms.CheckBox).Name == this.chkAlertMute.Name)
            {
                PSound.MuteAlert = (sender as System.Windows.Forms.CheckBox).Checked;
            }
            else if ((sender as System.Windows.Forms.CheckBox).Name == this.chkAlertUpMute.Name)
            {
                PSound.MuteAlertUp = (sender as System.Windows.Forms.CheckBox).Checked;
            }
            else if ((sender as System.Windows.Forms.CheckBox).Name == this.chkAlertDownMute.Name)
            {
                PSound.MuteAlertDown = (sender as System.Windows.Forms.CheckBox).Checked;
            }
        }

        #endregion


        #region Public Functions

        /// <summary>
        /// Turns the localised tooltips on or off for the listen, OK and cancel buttons, the dealt
        /// and alert browse buttons, and the two specify-file radios; an empty string removes a
        /// control's tooltip. The turning-point tab's controls are not covered here.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            if (enable == true)
            {
                this.toolTip1.SetToolTip(this.btnDealtListen, this.rm.GetString("btnListen.ToolTip", this._culInfo));
                this.toolTip1.SetToolTip(this.btnAlertListen, this.rm.GetString("btnAlertListen.ToolTip", this._culInfo));
                this.toolTip1.SetToolTip(this.btnDone, this.rm.GetString("btnSetConfirm.ToolTip", this._culInfo));
                this.toolTip1.SetToolTip(this.btnCancel, this.rm.GetString("btnReset.ToolTip", this._culInfo));
                this.toolTip1.SetToolTip(this.pcButtonDealtSpecifyFile, this.rm.GetString("tbxBrowsing.ToolTip", this._culInfo));
                this.toolTip1.SetToolTip(this.pcButtonAlertSpecifyFile, this.rm.GetString("tbxBrowsing.ToolTip", this._culInfo));
                this.toolTip1.SetToolTip(this.radioButtonDealtSpecifyFile, this.rm.GetString("usersetfilepath.ToolTip", this._culInfo));
                this.toolTip1.SetToolTip(this.radioButtonAlertSpecifyFile, this.rm.GetString("usersetfilepath.ToolTip", this._culInfo));

            }
            else
            {
                this.toolTip1.SetToolTip(this.btnDealtListen, "");
                this.toolTip1.SetToolTip(this.btnAlertListen, "");
                this.toolTip1.SetToolTip(this.btnDone, "");
                this.toolTip1.SetToolTip(this.btnCancel, "");
                this.toolTip1.SetToolTip(this.pcButtonDealtSpecifyFile, "");
                this.toolTip1.SetToolTip(this.pcButtonAlertSpecifyFile, "");
                this.toolTip1.SetToolTip(this.radioButtonDealtSpecifyFile, "");
                this.toolTip1.SetToolTip(this.radioButtonAlertSpecifyFile, "");
            }
        }

        #endregion


        #region Internal Events

        /// <summary>
        /// Sets the localised text and focus behaviour. It also chooses which built-in sound
        /// options are visible by comparing ProgramVariant.Current with ProgramVariant.Numbers.Second.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.btnAlertListen.EnableFocus = true;
            this.btnAlertUpListen.EnableFocus = true;
            this.btnAlertDownListen.EnableFocus = true;
            this.btnCancel.EnableFocus = true;
            this.btnDealtListen.EnableFocus = true;
            this.btnDone.EnableFocus = true;
            // The browse buttons are set so they cannot take focus, while the listen, OK and
            // cancel buttons can.
            this.pcButtonDealtSpecifyFile.EnableFocus = false;
            this.pcButtonAlertSpecifyFile.EnableFocus = false;
            this.pcButtonAlertUpSpecifyFile.EnableFocus = false;
            this.pcButtonAlertDownSpecifyFile.EnableFocus = false;
            // One resource string serves all three play-count labels, and another serves all three
            // unit labels.
            this.lblNumberOfAlert.Text = this.lblNumberOfAlertUp.Text = this.lblNumberOfAlertDown.Text = this.rm.GetString("NumberOfPlay.Text", this._culInfo);
            this.lblNumberSoundUnit.Text = this.lblNumberSoundAlertUpUnit.Text = this.lblNumberSoundAlertDownUnit.Text = this.rm.GetString("Times.Text", this._culInfo);
            this.chkSetTurningPointAlertSound.Text = this.rm.GetString("CheckAlertAtTurningPoint.Text", this._culInfo);
            this.lblAlertUp_title.Text = this.rm.GetString("lblAlertUp.Text", this._culInfo);
            this.lblAlertDown_title.Text = this.rm.GetString("lblAlertDown.Text", this._culInfo);
            this.lblWin8Warning.Text = this.lblWin8Warning_AlertDown.Text = this.rm.GetString("Win8AlertInfo.Text", this._culInfo);

            // Sound 4 is shown only when the version equals ProgramVariant.Numbers.Second. Sounds 1 to 3 are shown
            // when it is less than or equal to ProgramVariant.Numbers.Second. Dealt sound 3 follows the sound 2
            // rule.
            this.radioButtonAlertSound4.Visible = this.radioButtonAlertDownSound4.Visible = this.radioButtonAlertUpSound4.Visible = this.radioButtonDealtSound4.Visible = ProgramVariant.Current == ProgramVariant.Numbers.Second;
            this.radioButtonAlertSound3.Visible = this.radioButtonAlertDownSound3.Visible = this.radioButtonAlertUpSound3.Visible = ProgramVariant.Current <= ProgramVariant.Numbers.Second;
            this.radioButtonAlertSound2.Visible = this.radioButtonAlertDownSound2.Visible = this.radioButtonAlertUpSound2.Visible = this.radioButtonDealtSound2.Visible = this.radioButtonDealtSound3.Visible = ProgramVariant.Current <= ProgramVariant.Numbers.Second;
            this.radioButtonAlertSound1.Visible = this.radioButtonAlertDownSound1.Visible = this.radioButtonAlertUpSound1.Visible = this.radioButtonDealtSound1.Visible = ProgramVariant.Current <= ProgramVariant.Numbers.Second;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// The loops visit only direct children, so they recolour just the labels in the dealt
        /// group box and in both tabs. The checkboxes and radio buttons, including those nested in
        /// pnAlertUp_RadioGroup and pnAlertDown_RadioGroup, are coloured one by one below.
        /// </summary>
        private void ApplyTheme()
        {
            this.BackColor = this.tabAlertSetting.BackColor = this.tabAlertSound.BackColor = this.tabTurningPointAlertSound.BackColor = ThemesColor.Cbackground3;

            foreach (Control ctrlObj in this.customGroupBoxDealt.Controls)
            {
                if (ctrlObj is Label)
                {
                    (ctrlObj as Label).BackColor = System.Drawing.Color.Transparent;
                    (ctrlObj as Label).ForeColor = ThemesColor.CfontUnActiveEnable;
                }
            }

            foreach (Control ctrlObj in this.tabAlertSound.Controls)
            {
                if (ctrlObj is Label)
                {
                    (ctrlObj as Label).BackColor = System.Drawing.Color.Transparent;
                    (ctrlObj as Label).ForeColor = ThemesColor.CfontUnActiveEnable;
                }
            }

            foreach (Control ctrlObj in this.tabTurningPointAlertSound.Controls)
            {
                if (ctrlObj is Label)
                {
                    (ctrlObj as Label).BackColor = System.Drawing.Color.Transparent;
                    (ctrlObj as Label).ForeColor = ThemesColor.CfontUnActiveEnable;
                }
            }

            // apply theme 20131108
            this.chkDealtMute.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.chkAlertMute.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.chkAlertUpMute.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.chkAlertDownMute.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.chkSetTurningPointAlertSound.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonAlertStandard.ForeColor = this.radioButtonAlertUpStandard.ForeColor = this.radioButtonAlertDownStandard.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonAlertSpecifyFile.ForeColor = this.radioButtonAlertUpSpecifyFile.ForeColor = this.radioButtonAlertDownSpecifyFile.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonAlertSound1.ForeColor = this.radioButtonAlertUpSound1.ForeColor = this.radioButtonAlertDownSound1.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonAlertSound2.ForeColor = this.radioButtonAlertUpSound2.ForeColor = this.radioButtonAlertDownSound2.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonAlertSound3.ForeColor = this.radioButtonAlertUpSound3.ForeColor = this.radioButtonAlertDownSound3.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonAlertSound4.ForeColor = this.radioButtonAlertUpSound4.ForeColor = this.radioButtonAlertDownSound4.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.chkSetTurningPointAlertSound.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonDealtStandard.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonDealtSpecifyFile.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonDealtSound1.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonDealtSound2.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonDealtSound3.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.radioButtonDealtSound4.ForeColor = ThemesColor.CfontUnActiveEnable;
            this.customGroupBoxDealt.TextColor = ThemesColor.CfontUnActiveEnable;
            this.customGroupBoxDealt.BorderColor = ThemesColor.Cline1;
        }

        /// <summary>
        /// Fills captions from rm using _culInfo. Each of the four parallel control sets shares one
        /// key per caption, so a change to a translation applies to the dealt, alert, up and down
        /// controls alike. This runs on Load, after setupControlsEN has already set the
        /// turning-point texts in the constructor.
        /// </summary>
        private void SetCultureInfo()
        {
            this.Text = this.rm.GetString("OrderSoundSetting.Text", this._culInfo);

            this.lblDealtSound.Text = this.rm.GetString("lblSong.Text", this._culInfo);
            this.lblAlertSound.Text = this.lblAlertUpSound.Text = this.lblAlertDownSound.Text = this.rm.GetString("lblSong.Text", this._culInfo);
            this.chkDealtMute.Text = this.chkAlertMute.Text = this.chkAlertUpMute.Text = this.chkAlertDownMute.Text = this.rm.GetString("chkMute.Text", this._culInfo);
            this.btnDealtListen.Text = this.btnAlertListen.Text = this.btnAlertUpListen.Text = this.btnAlertDownListen.Text = this.rm.GetString("LabelPlay.Text", this._culInfo);
            this.btnDone.Text = this.rm.GetString("btnOK.Text", this._culInfo);
            this.btnCancel.Text = this.rm.GetString("btnCancel.Text", this._culInfo);
            this.customGroupBoxDealt.Text = this.rm.GetString("groupBox1.Text", this._culInfo);
            this.tabAlertSound.Text = this.rm.GetString("tbPageAlert.Text", this._culInfo);
            this.tabTurningPointAlertSound.Text = this.rm.GetString("TabPageBKSound.Text", this._culInfo);
            this.radioButtonDealtStandard.Text = this.radioButtonAlertStandard.Text = this.radioButtonAlertUpStandard.Text = this.radioButtonAlertDownStandard.Text = this.rm.GetString("rbPGSound.Text", this._culInfo);
            this.radioButtonAlertSound1.Text = this.radioButtonDealtSound1.Text = this.radioButtonAlertUpSound1.Text = this.radioButtonAlertDownSound1.Text = this.rm.GetString("rbSound1.Text", this._culInfo);
            this.radioButtonAlertUpSound2.Text = this.radioButtonAlertDownSound2.Text = this.radioButtonDealtSound2.Text = this.radioButtonAlertSound2.Text = this.rm.GetString("Sound2Text", this._culInfo);
            this.radioButtonDealtSound3.Text = this.radioButtonAlertSound3.Text = this.radioButtonAlertUpSound3.Text = this.radioButtonAlertDownSound3.Text = this.rm.GetString("Sound3Text", this._culInfo);
            this.radioButtonDealtSound4.Text = this.radioButtonAlertSound4.Text = this.radioButtonAlertUpSound4.Text = this.radioButtonAlertDownSound4.Text = this.rm.GetString("Sound4Text", this._culInfo);
            this.radioButtonDealtSpecifyFile.Text = this.radioButtonAlertSpecifyFile.Text = this.radioButtonAlertUpSpecifyFile.Text = this.radioButtonAlertDownSpecifyFile.Text = this.rm.GetString("rbSPSound.Text", this._culInfo);
            this.pcButtonDealtSpecifyFile.Text = this.pcButtonAlertSpecifyFile.Text = this.pcButtonAlertUpSpecifyFile.Text = this.pcButtonAlertDownSpecifyFile.Text = this.rm.GetString("labelBrowsing.Text", this._culInfo);
        }

        /// <summary>
        /// Previews one of the three alert sounds, unless its mute box is ticked. It first writes
        /// the volume into PSound, and also the custom path when the specify-file radio is checked
        /// and the path is not empty. PSound keeps these values until btnDone_Click saves them or
        /// ResetDefaultSoundSetting restores them. The play count is parsed from the inner edit box
        /// text with int.Parse, which throws on text that is not a whole number.
        /// </summary>
        private void btnAlertListen_Click(object sender, EventArgs e)
        {
            if ((sender as System.Windows.Forms.Button).Name == this.btnAlertListen.Name)
            {
                if (this.chkAlertMute.Checked == false)
                {
                    PSound.VolumnAlert = (int)this.numAlertCtr.Value;
                    // An empty path box leaves the earlier PSound path in place, so the preview
                    // falls back to whatever path PSound already held.
                    if (this.radioButtonAlertSpecifyFile.Checked && !string.IsNullOrEmpty(this.textBoxAlertSpecifyFile.Text))
                    {
                        PSound.FilePathAlert = this.textBoxAlertSpecifyFile.Text;
                    }
                    int number = int.Parse(((this.numNumberOfAlert.Controls[1] as System.Windows.Forms.TextBox).Text));
                    // InitSound is called after the new values are written and before playing, the
                    // same order used by the dealt preview and by btnDone_Click.
                    PSound.InitSound(this);
                    PSound.PlayAlert(number);
                }
            }
            else if ((sender as System.Windows.Forms.Button).Name == this.btnAlertUpListen.Name)
            {
                if (this.chkAlertUpMute.Checked == false)
                {
                    PSound.VolumnAlertUp = (int)this.numAlertUpCtr.Value;
                    if (this.radioButtonAlertUpSpecifyFile.Checked && !string.IsNullOrEmpty(this.textBoxAlertUpSpecifyFile.Text))
                    {
                        PSound.FilePathAlertUp = this.textBoxAlertUpSpecifyFile.Text;
                    }
                    int number = int.Parse(((this.numNumberOfAlertUp.Controls[1] as System.Windows.Forms.TextBox).Text));
                    PSound.InitSound(this);
                    PSound.PlayAlertUp(number);
                }
            }
            else if ((sender as System.Windows.Forms.Button).Name == this.btnAlertDownListen.Name)
            {
                if (this.chkAlertDownMute.Checked == false)
                {
                    PSound.VolumnAlertDown = (int)this.numAlertDownCtr.Value;
                    if (this.radioButtonAlertDownSpecifyFile.Checked && !string.IsNullOrEmpty(this.textBoxAlertDownSpecifyFile.Text))
                    {
                        PSound.FilePathAlertDown = this.textBoxAlertDownSpecifyFile.Text;
                    }
                    int number = int.Parse(((this.numNumberOfAlertDown.Controls[1] as System.Windows.Forms.TextBox).Text));
                    PSound.InitSound(this);
                    PSound.PlayAlertDown(number);
                }
            }
        }

        /// <summary>
        /// Dealt preview, with the same steps as btnAlertListen_Click except that there is no play
        /// count.
        /// </summary>
        private void btnDealtListen_Click(object sender, EventArgs e)
        {
            if (this.chkDealtMute.Checked == false)
            {
                PSound.VolumnDeal = (int)this.numDealtCtr.Value;
                if (this.radioButtonDealtSpecifyFile.Checked && !string.IsNullOrEmpty(this.textBoxDealtSpecifyFile.Text))
                {
                    PSound.FilePathDeal = this.textBoxDealtSpecifyFile.Text;
                }
                PSound.InitSound(this);
                PSound.PlayDeal();
            }
        }

        /// <summary>
        /// Runs when the form loads: it applies colours and captions, sets the first-tab layout
        /// through TabAlertSetting_SelectedIndexChanged, and then passes this dialog to
        /// HRSFX002000.MakeValidFormLocation. The turning-point checkbox handler is attached last,
        /// so nothing above calls EnableAlertTurningPointControls again.
        /// </summary>
        private void HRSFX012000_Load(object sender, EventArgs e)
        {
            this.ApplyTheme();
            this.SetCultureInfo();
            this.TabAlertSetting_SelectedIndexChanged(null, null);
            HRSFX002000.MakeValidFormLocation(this);
            this.chkSetTurningPointAlertSound.CheckedChanged += this.chkSetTurningPointAlertSound_CheckedChanged;
        }

        /// <summary>
        /// Saves every setting into PSound and closes the dialog with OK. While the dealt or main
        /// alert volume box is empty, nothing happens and the dialog stays open; the up and down
        /// volume boxes are not checked. Play counts go through Convert.ToInt32 on the inner edit
        /// box text. The play counts and IsSetTurningPointAlertSound are written only here, so
        /// ResetDefaultSoundSetting keeps no snapshot for them.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (this.numDealtCtr.Text.Equals("") == false &&
                this.numAlertCtr.Text.Equals("") == false)
            {
                // 設定 - ALERT(異常跳出語音) - 聲音onoff // 語音設定的onoff
                PSound.MuteAlert = this.chkAlertMute.Checked;

                // 設定 - ALERT(異常跳出語音) - 音量 1-100 // 104
                PSound.VolumnAlert = System.Convert.ToInt32(this.numAlertCtr.Value);

                // 設定 - ALERT(異常跳出語音) - 聲音編號 // 105
                PSound.AlertSoundSelectedNumber = this.GetCurrentSelectedAlertSoundOption();

                // 自訂音效
                PSound.FilePathAlert = this.textBoxAlertSpecifyFile.Text;

                // 設定 - ALERT(異常跳出語音) - 播放次數
                PSound.NumberOfAlert = System.Convert.ToInt32(((this.numNumberOfAlert.Controls[1] as System.Windows.Forms.TextBox).Text));

                // 設定 - ALERT_UP(異常跳出語音) - 聲音onoff // 語音設定的onoff
                PSound.MuteAlertUp = this.chkAlertUpMute.Checked;

                // 設定 - ALERT_UP(異常跳出語音) - 音量 1-100 // 104
                PSound.VolumnAlertUp = System.Convert.ToInt32(this.numAlertUpCtr.Value);

                // 設定 - ALERT_UP(異常跳出語音) - 聲音編號 // 105
                PSound.AlertUpSoundSelectedNumber = this.GetCurrentSelectedAlertUpSoundOption();

                // 自訂音效
                PSound.FilePathAlertUp = this.textBoxAlertUpSpecifyFile.Text;

                // 設定 - ALERT_UP(異常跳出語音) - 播放次數
                PSound.NumberOfAlertUp = System.Convert.ToInt32(((this.numNumberOfAlertUp.Controls[1] as System.Windows.Forms.TextBox).Text));

                // 設定 - ALERT_DOWN(異常跳出語音) - 聲音onoff // 語音設定的onoff
                PSound.MuteAlertDown = this.chkAlertDownMute.Checked;

                // 設定 - ALERT_DOWN(異常跳出語音) - 音量 1-100 // 104
                PSound.VolumnAlertDown = System.Convert.ToInt32(this.numAlertDownCtr.Value);

                // 設定 - ALERT_DOWN(異常跳出語音) - 聲音編號 // 105
                PSound.AlertDownSoundSelectedNumber = this.GetCurrentSelectedAlertDownSoundOption();

                // 自訂音效
                PSound.FilePathAlertDown = this.textBoxAlertDownSpecifyFile.Text;

                // 設定 - ALERT_DOWN(異常跳出語音) - 播放次數
                PSound.NumberOfAlertDown = System.Convert.ToInt32(((this.numNumberOfAlertDown.Controls[1] as System.Windows.Forms.TextBox).Text));

                // 設定 - ALERT(異常跳出語音) - 是否要設定為轉折點
                PSound.IsSetTurningPointAlertSound = this.chkSetTurningPointAlertSound.Checked;

                // 設定 - DEAL(接到新訂單) - 聲音onoff // 語音設定的onoff
                PSound.MuteDeal = this.chkDealtMute.Checked;

                // 設定 - DEAL(接到新訂單) - 音量 1-100 // 104
                PSound.VolumnDeal = System.Convert.ToInt32(this.numDealtCtr.Value);

                // 設定 - DEAL(接到新訂單) - 聲音編號 // 105
                PSound.DealtSoundSelectedNumber = this.GetCurrentSelectedDealtSoundOption();

                // 自訂音效
                PSound.FilePathDeal = this.textBoxDealtSpecifyFile.Text;
                // InitSound runs after all values are written. isDone then makes the close handler
                // skip restoring the snapshot.
                PSound.InitSound(this);
                this.isDone = true;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Writes the snapshot from InitControls back to PSound and calls InitSound, which undoes
        /// the mute, volume, sound number and path changes made by the mute boxes, radio clicks and
        /// Listen buttons. btnCancel_Click uses it, and so does the close path when isDone is
        /// false, so a cancel runs it twice with the same values.
        /// </summary>
        private void ResetDefaultSoundSetting()
        {
            PSound.MuteAlert = this.m_isInitAlert;
            PSound.VolumnAlert = this.alert;
            PSound.AlertSoundSelectedNumber = this.alertSoundSelectedNumber;
            // 自訂音效
            PSound.FilePathAlert = this.filePathAlert;

            PSound.MuteAlertUp = this.m_isInitAlertUp;
            PSound.VolumnAlertUp = this.alertUp;
            PSound.AlertUpSoundSelectedNumber = this.alertUpSoundSelectedNumber;
            // 自訂音效
            PSound.FilePathAlertUp = this.filePathAlertUp;

            PSound.MuteAlertDown = this.m_isInitAlertDown;
            PSound.VolumnAlertDown = this.alertDown;
            PSound.AlertDownSoundSelectedNumber = this.alertDownSoundSelectedNumber;
            // 自訂音效
            PSound.FilePathAlertDown = this.filePathAlertDown;

            PSound.MuteDeal = this.m_isInitDealt;
            PSound.VolumnDeal = this.deal;
            PSound.DealtSoundSelectedNumber = this.dealtSoundSelectedNumber;
            // 自訂音效
            PSound.FilePathDeal = this.filePathDeal;

            PSound.InitSound(this);
        }

        /// <summary>
        /// btnCancel is also the form's CancelButton and carries DialogResult Cancel, so pressing
        /// Esc reaches this handler too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ResetDefaultSoundSetting();
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region alert sound option
        /// <summary>
        /// Shared by the alert, up and down browse buttons, which are told apart by Name. Each
        /// branch tags the dialog with its constant and opens it in the folder of the current path,
        /// or in the Personal folder when the box is empty or holds no backslash. It also clears
        /// the file name and limits the choice to mp3, wav and wma. The ShowDialog result is
        /// ignored; a path reaches a text box only through openFileDialogSound_FileOk.
        /// </summary>
        private void pcButtonAlertSpecifyFile_Click(object sender, EventArgs e)
        {
            PCButton pcbuttonSender = (PCButton)sender;

            if (pcbuttonSender.Name == this.pcButtonAlertSpecifyFile.Name)
            {
                this.openFileDialogSound.Tag = SPECIFY_ALERT_FILE;
                this.openFileDialogSound.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (!string.IsNullOrEmpty(this.textBoxAlertSpecifyFile.Text) && this.textBoxAlertSpecifyFile.Text.LastIndexOf("\\") != -1)
                {
                    // Example: in C:\Sounds\ding.wav the last backslash is at index 9, so the
                    // dialog starts in C:\Sounds.
                    this.openFileDialogSound.InitialDirectory = this.textBoxAlertSpecifyFile.Text.Substring(0, this.textBoxAlertSpecifyFile.Text.LastIndexOf("\\"));
                }
                this.openFileDialogSound.FileName = "";
                this.openFileDialogSound.DefaultExt = ".mp3";
                this.openFileDialogSound.Filter = "Song files (*.mp3;*.wav;*.wma)|*.mp3;*.wav;*.wma|MP3 files (*.mp3)|*.mp3|WAV files (*.wav)|*.wav|WMA files (*.wma)|*.wma";
                this.openFileDialogSound.ShowDialog();
            }
            else if (pcbuttonSender.Name == this.pcButtonAlertUpSpecifyFile.Name)
            {
                this.openFileDialogSound.Tag = SPECIFY_ALERT_UP_FILE;
                this.openFileDialogSound.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (!string.IsNullOrEmpty(this.textBoxAlertUpSpecifyFile.Text) && this.textBoxAlertUpSpecifyFile.Text.LastIndexOf("\\") != -1)
                {
                    this.openFileDialogSound.InitialDirectory = this.textBoxAlertUpSpecifyFile.Text.Substring(0, this.textBoxAlertUpSpecifyFile.Text.LastIndexOf("\\"));
                }
                this.openFileDialogSound.FileName = "";
                this.openFileDialogSound.DefaultExt = ".mp3";
                this.openFileDialogSound.Filter = "Song files (*.mp3;*.wav;*.wma)|*.mp3;*.wav;*.wma|MP3 files (*.mp3)|*.mp3|WAV files (*.wav)|*.wav|WMA files (*.wma)|*.wma";
                this.openFileDialogSound.ShowDialog();
            }
            else if (pcbuttonSender.Name == this.pcButtonAlertDownSpecifyFile.Name)
            {
                this.openFileDialogSound.Tag = SPECIFY_ALERT_DOWN_FILE;
                this.openFileDialogSound.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (!string.IsNullOrEmpty(this.textBoxAlertDownSpecifyFile.Text) && this.textBoxAlertDownSpecifyFile.Text.LastIndexOf("\\") != -1)
                {
                    this.openFileDialogSound.InitialDirectory = this.textBoxAlertDownSpecifyFile.Text.Substring(0, this.textBoxAlertDownSpecifyFile.Text.LastIndexOf("\\"));
                }
                this.openFileDialogSound.FileName = "";
                this.openFileDialogSound.DefaultExt = ".mp3";
                this.openFileDialogSound.Filter = "Song files (*.mp3;*.wav;*.wma)|*.mp3;*.wav;*.wma|MP3 files (*.mp3)|*.mp3|WAV files (*.wav)|*.wav|WMA files (*.wma)|*.wma";
                this.openFileDialogSound.ShowDialog();
            }
        }

        #endregion

        #region dealt sound option
        /// <summary>
        /// Dealt browse button: the same steps as pcButtonAlertSpecifyFile_Click, using the
        /// SPECIFY_DEALT_FILE tag.
        /// </summary>
        private void pcButtonDealtSpecifyFile_Click(object sender, EventArgs e)
        {
            this.openFileDialogSound.Tag = SPECIFY_DEALT_FILE;
            this.openFileDialogSound.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!string.IsNullOrEmpty(this.textBoxDealtSpecifyFile.Text) && this.textBoxDealtSpecifyFile.Text.LastIndexOf("\\") != -1)
            {
                this.openFileDialogSound.InitialDirectory = this.textBoxDealtSpecifyFile.Text.Substring(0, this.textBoxDealtSpecifyFile.Text.LastIndexOf("\\"));
            }
            this.openFileDialogSound.FileName = "";
            this.openFileDialogSound.DefaultExt = ".mp3";
            this.openFileDialogSound.Filter = "Song files (*.mp3;*.wav;*.wma)|*.mp3;*.wav;*.wma|MP3 files (*.mp3)|*.mp3|WAV files (*.wav)|*.wav|WMA files (*.wma)|*.wma";
            this.openFileDialogSound.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Runs when the user accepts a file. It puts the path into the text box named by the Tag
        /// that the browse handler set. PSound receives the path only when btnDone_Click saves, or
        /// when a Listen button previews a specify-file choice.
        /// </summary>
        private void openFileDialogSound_FileOk(object sender, CancelEventArgs e)
        {
            string fileName = this.openFileDialogSound.FileName;

            if (this.openFileDialogSound.Tag.ToString() == SPECIFY_ALERT_FILE)
            {
                this.SetTextBoxContent(this.textBoxAlertSpecifyFile, fileName);
            }
            else if (this.openFileDialogSound.Tag.ToString() == SPECIFY_ALERT_UP_FILE)
            {
                this.SetTextBoxContent(this.textBoxAlertUpSpecifyFile, fileName);
            }
            else if (this.openFileDialogSound.Tag.ToString() == SPECIFY_ALERT_DOWN_FILE)
            {
                this.SetTextBoxContent(this.textBoxAlertDownSpecifyFile, fileName);
            }
            else if (this.openFileDialogSound.Tag.ToString() == SPECIFY_DEALT_FILE)
            {
                this.SetTextBoxContent(this.textBoxDealtSpecifyFile, fileName);
            }
        }

        /// <summary>
        /// Sets the text and shows the full path as a tooltip only when the text does not fit.
        /// Example: a path measuring 320 pixels in a 274-pixel box gets the tooltip, while one
        /// measuring 200 pixels has its tooltip cleared, so a tooltip from an earlier long path
        /// does not linger.
        /// </summary>
        private void SetTextBoxContent(TextBox txcontrol, string content)
        {
            txcontrol.Text = content;
            System.Drawing.Size size = TextRenderer.MeasureText(txcontrol.Text, txcontrol.Font);
            if (txcontrol.Width < size.Width)
            {
                this.toolTip1.SetToolTip(txcontrol, content);
            }
            else
            {
                this.toolTip1.SetToolTip(txcontrol, "");
            }
        }

        #region radio button click event
        /// <summary>
        /// Stores the new alert sound number in PSound at once, so a preview plays it, and enables
        /// the path box and browse button only for the specify-file choice. If the sender is not a
        /// RadioButton, nothing happens.
        /// </summary>
        private void radioAlertSound_Click(object sender, EventArgs e)
        {
            if (!(sender is System.Windows.Forms.RadioButton))
            {
                return;
            }
            PSound.AlertSoundSelectedNumber = this.GetCurrentSelectedAlertSoundOption();
            this.textBoxAlertSpecifyFile.Enabled = this.pcButtonAlertSpecifyFile.Enabled = this.radioButtonAlertSpecifyFile.Checked;
        }

        /// <summary>
        /// Same as radioAlertSound_Click, for the up radios and AlertUpSoundSelectedNumber.
        /// </summary>
        private void radioAlertUpSound_Click(object sender, EventArgs e)
        {
            if (!(sender is System.Windows.Forms.RadioButton))
            {
                return;
            }
            PSound.AlertUpSoundSelectedNumber = this.GetCurrentSelectedAlertUpSoundOption();
            this.textBoxAlertUpSpecifyFile.Enabled = this.pcButtonAlertUpSpecifyFile.Enabled = this.radioButtonAlertUpSpecifyFile.Checked;
        }

        /// <summary>
        /// Same as radioAlertSound_Click, for the down radios and AlertDownSoundSelectedNumber.
        /// </summary>
        private void radioAlertDownSound_Click(object sender, EventArgs e)
        {
            if (!(sender is System.Windows.Forms.RadioButton))
            {
                return;
            }

            PSound.AlertDownSoundSelectedNumber = this.GetCurrentSelectedAlertDownSoundOption();
            this.textBoxAlertDownSpecifyFile.Enabled = this.pcButtonAlertDownSpecifyFile.Enabled = this.radioButtonAlertDownSpecifyFile.Checked;
        }

        /// <summary>
        /// Same as radioAlertSound_Click, for the dealt radios and DealtSoundSelectedNumber.
        /// </summary>
        private void radioDealtSound_Click(object sender, EventArgs e)
        {
            if (!(sender is System.Windows.Forms.RadioButton))
            {
                return;
            }

            PSound.DealtSoundSelectedNumber = this.GetCurrentSelectedDealtSoundOption();
            this.textBoxDealtSpecifyFile.Enabled = this.pcButtonDealtSpecifyFile.Enabled = this.radioButtonDealtSpecifyFile.Checked;
        }

        /// <summary>
        /// Maps the checked radio to a number: 5 for specify-file, 1 to 4 for the numbered sounds,
        /// and 0 when the standard radio or no radio is checked. Specify-file is tested first.
        /// </summary>
        private int GetCurrentSelectedAlertSoundOption()
        {
            if (this.radioButtonAlertSpecifyFile.Checked)
            {
                return 5;
            }
            else if (this.radioButtonAlertSound1.Checked)
            {
                return 1;
            }
            else if (this.radioButtonAlertSound2.Checked)
            {
                return 2;
            }
            else if (this.radioButtonAlertSound3.Checked)
            {
                return 3;
            }
            else if (this.radioButtonAlertSound4.Checked)
            {
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// The same mapping as GetCurrentSelectedAlertSoundOption, applied to the up radios.
        /// </summary>
        private int GetCurrentSelectedAlertUpSoundOption()
        {
            if (this.radioButtonAlertUpSpecifyFile.Checked)
            {
                return 5;
            }
            else if (this.radioButtonAlertUpSound1.Checked)
            {
                return 1;
            }
            else if (this.radioButtonAlertUpSound2.Checked)
            {
                return 2;
            }
            else if (this.radioButtonAlertUpSound3.Checked)
            {
                return 3;
            }
            else if (this.radioButtonAlertUpSound4.Checked)
            {
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// The same mapping as GetCurrentSelectedAlertSoundOption, applied to the down radios.
        /// </summary>
        private int GetCurrentSelectedAlertDownSoundOption()
        {
            if (this.radioButtonAlertDownSpecifyFile.Checked)
            {
                return 5;
            }
            else if (this.radioButtonAlertDownSound1.Checked)
            {
                return 1;
            }
            else if (this.radioButtonAlertDownSound2.Checked)
            {
                return 2;
            }
            else if (this.radioButtonAlertDownSound3.Checked)
            {
                return 3;
            }
            else if (this.radioButtonAlertDownSound4.Checked)
            {
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// The same mapping as GetCurrentSelectedAlertSoundOption, applied to the dealt radios.
        /// </summary>
        private int GetCurrentSelectedDealtSoundOption()
        {
            if (this.radioButtonDealtSpecifyFile.Checked)
            {
                return 5;
            }
            else if (this.radioButtonDealtSound1.Checked)
            {
                return 1;
            }
            else if (this.radioButtonDealtSound2.Checked)
            {
                return 2;
            }
            else if (this.radioButtonDealtSound3.Checked)
            {
                return 3;
            }
            else if (this.radioButtonDealtSound4.Checked)
            {
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// The inverse of GetCurrentSelectedAlertSoundOption: checks the radio for a stored number.
        /// Any number other than 1 to 5, such as 0 or 7, selects the standard radio, so a stored 7
        /// is saved back as 0. The path box is disabled first and enabled again only for 5.
        /// </summary>
        private void SetSelectedSoundAlertOption(int number)
        {
            this.textBoxAlertSpecifyFile.Enabled = false;

            switch (number)
            {
                case 5:
                    // The chained assignment checks the specify-file radio and enables both the
                    // path box and the browse button.
                    this.pcButtonAlertSpecifyFile.Enabled = this.textBoxAlertSpecifyFile.Enabled = this.radioButtonAlertSpecifyFile.Checked = true;
                    break;
                case 1:
                    this.radioButtonAlertSound1.Checked = true;
                    break;
                case 2:
                    this.radioButtonAlertSound2.Checked = true;
                    break;
                case 3:
                    this.radioButtonAlertSound3.Checked = true;
                    break;
                case 4:
                    this.radioButtonAlertSound4.Checked = true;
                    break;
                default:
                    this.radioButtonAlertStandard.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The same as SetSelectedSoundAlertOption, applied to the up radios and path box.
        /// </summary>
        private void SetSelectedSoundAlertUpOption(int number)
        {
            this.textBoxAlertUpSpecifyFile.Enabled = false;

            switch (number)
            {
                case 5:
                    this.pcButtonAlertUpSpecifyFile.Enabled = this.textBoxAlertUpSpecifyFile.Enabled = this.radioButtonAlertUpSpecifyFile.Checked = true;
                    break;
                case 1:
                    this.radioButtonAlertUpSound1.Checked = true;
                    break;
                case 2:
                    this.radioButtonAlertUpSound2.Checked = true;
                    break;
                case 3:
                    this.radioButtonAlertUpSound3.Checked = true;
                    break;
                case 4:
                    this.radioButtonAlertUpSound4.Checked = true;
                    break;
                default:
                    this.radioButtonAlertUpStandard.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The same as SetSelectedSoundAlertOption, applied to the down radios and path box.
        /// </summary>
        private void SetSelectedSoundAlertDownOption(int number)
        {
            this.textBoxAlertDownSpecifyFile.Enabled = false;

            switch (number)
            {
                case 5:
                    this.pcButtonAlertDownSpecifyFile.Enabled = this.textBoxAlertDownSpecifyFile.Enabled = this.radioButtonAlertDownSpecifyFile.Checked = true;
                    break;
                case 1:
                    this.radioButtonAlertDownSound1.Checked = true;
                    break;
                case 2:
                    this.radioButtonAlertDownSound2.Checked = true;
                    break;
                case 3:
                    this.radioButtonAlertDownSound3.Checked = true;
                    break;
                case 4:
                    this.radioButtonAlertDownSound4.Checked = true;
                    break;
                default:
                    this.radioButtonAlertDownStandard.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The same as SetSelectedSoundAlertOption, applied to the dealt radios and path box.
        /// </summary>
        private void SetSelectedSoundDealtOption(int number)
        {
            this.textBoxDealtSpecifyFile.Enabled = false;

            switch (number)
            {
                case 5:
                    this.pcButtonDealtSpecifyFile.Enabled = this.textBoxDealtSpecifyFile.Enabled = this.radioButtonDealtSpecifyFile.Checked = true;
                    break;
                case 1:
                    this.radioButtonDealtSound1.Checked = true;
                    break;
                case 2:
                    this.radioButtonDealtSound2.Checked = true;
                    break;
                case 3:
                    this.radioButtonDealtSound3.Checked = true;
                    break;
                case 4:
                    this.radioButtonDealtSound4.Checked = true;
                    break;
                default:
                    this.radioButtonDealtStandard.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// When the pointer leaves the dialog, this hides any tooltip shown by hand and the dealt
        /// path box's tooltip. It then clears the tracker so the next hover can show a tooltip
        /// again.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (ctrl_CurrentToolTipControl != null)
            {
                this.toolTip1.Hide(ctrl_CurrentToolTipControl);
            }
            this.toolTip1.Hide(this.textBoxDealtSpecifyFile);
            ctrl_CurrentToolTipControl = null;
        }
        /// <summary>
        /// Disabled controls do not show their own tooltips, so the group box finds the child under
        /// the pointer. For a disabled child, it shows that control's tooltip text itself for 5000
        /// ms. The tracker field stops the tooltip from being shown again on every move. Over empty
        /// group box space, the shown tooltip is hidden and the tracker is cleared.
        /// </summary>
        private void customGroupBoxDealt_MouseMove(object sender, MouseEventArgs e)
        {
            // GetChildAtPoint looks only at direct children, using e.Location in the group box's
            // own coordinates.
            Control ctrl = this.customGroupBoxDealt.GetChildAtPoint(e.Location);

            if (ctrl != null)
            {
                if (ctrl.Enabled == false)
                {
                    if (ctrl_CurrentToolTipControl == null)
                    {
                        string strToolTip = this.toolTip1.GetToolTip(ctrl);
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;
                        this.toolTip1.Show(strToolTip, ctrl, x - 5, y + 20, 5000);

                        ctrl_CurrentToolTipControl = ctrl;
                    }

                }
            }
            else
            {
                if (ctrl_CurrentToolTipControl != null)
                {
                    this.toolTip1.Hide(ctrl_CurrentToolTipControl);
                }
                ctrl_CurrentToolTipControl = null;
            }
        }
        /// <summary>
        /// Hides the tooltip shown by hand, and the dealt path box's tooltip, when the pointer
        /// leaves the group box.
        /// </summary>
        private void customGroupBoxDealt_MouseLeave(object sender, EventArgs e)
        {
            if (ctrl_CurrentToolTipControl != null)
            {
                this.toolTip1.Hide(ctrl_CurrentToolTipControl);
            }
            ctrl_CurrentToolTipControl = null;
            this.toolTip1.Hide(this.textBoxDealtSpecifyFile);
        }
        #endregion

        /// <summary>
        /// Every way of closing ends here, including OK, Cancel, Esc and the window's close box.
        /// </summary>
        private void HRSFX012000_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.StopSoundPlaying();
        }

        /// <summary>
        /// Restores the snapshot unless btnDone_Click has saved, then stops any dealt or alert
        /// preview that is still playing.
        /// </summary>
        private void StopSoundPlaying()
        {
            if (!this.isDone)
            {
                this.ResetDefaultSoundSetting();
            }
            PSound.StopDeal();
            PSound.StopAlert();
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Owns toolTip1, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Penguin.Controls.Components.PCButton btnDone;
        private Penguin.Controls.Components.PCButton btnCancel;
        private Penguin.Controls.SoundNumericUpDown numAlertCtr;
        private Penguin.Controls.SoundNumericUpDown numDealtCtr;
        private System.Windows.Forms.Label lblPercentAlert;
        private System.Windows.Forms.Label lblPercentDealt;
        private Penguin.Controls.Components.PCButton btnAlertListen;
        private Penguin.Controls.Components.PCButton btnDealtListen;
        private System.Windows.Forms.Label lblAlertSound;
        private System.Windows.Forms.Label lblDealtSound;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBoxDealtSpecifyFile;
        private Penguin.Controls.Components.PCButton pcButtonDealtSpecifyFile;
        private System.Windows.Forms.TextBox textBoxAlertSpecifyFile;
        private Penguin.Controls.Components.PCButton pcButtonAlertSpecifyFile;
        private Penguin.Controls.CustomGroupBox customGroupBoxDealt;
        private System.Windows.Forms.OpenFileDialog openFileDialogSound;
        private Penguin.Controls.CustomCheckbox chkAlertMute;
        private Penguin.Controls.CustomCheckbox chkDealtMute;
        private Penguin.Controls.CustomRadiobutton radioButtonDealtSpecifyFile;
        private Penguin.Controls.CustomRadiobutton radioButtonDealtSound4;
        private Penguin.Controls.CustomRadiobutton radioButtonDealtSound3;
        private Penguin.Controls.CustomRadiobutton radioButtonDealtSound2;
        private Penguin.Controls.CustomRadiobutton radioButtonDealtSound1;
        private Penguin.Controls.CustomRadiobutton radioButtonDealtStandard;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertSpecifyFile;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertSound4;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertSound3;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertSound2;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertSound1;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertStandard;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelContainer;
        private Penguin.Controls.CustomControl.CustomPanel panel1;
        private System.Windows.Forms.Label lblNumberOfAlert;
        /// <summary>
        /// The play-count boxes are plain NumericUpDown controls, unlike the SoundNumericUpDown
        /// volume boxes; their inner edit box is reached as Controls[1].
        /// </summary>
        private System.Windows.Forms.NumericUpDown numNumberOfAlert;
        private System.Windows.Forms.Label lblNumberSoundUnit;
        private System.Windows.Forms.Label lblWin8Warning;
        private Penguin.Controls.CTabControl tabAlertSetting;
        private System.Windows.Forms.TabPage tabAlertSound;
        private System.Windows.Forms.TabPage tabTurningPointAlertSound;
        private System.Windows.Forms.Label lblNumberSoundAlertUpUnit;
        private System.Windows.Forms.Label lblNumberOfAlertUp;
        private System.Windows.Forms.NumericUpDown numNumberOfAlertUp;
        private System.Windows.Forms.TextBox textBoxAlertUpSpecifyFile;
        private System.Windows.Forms.Label lblAlertUpSound;
        private Penguin.Controls.Components.PCButton pcButtonAlertUpSpecifyFile;
        private Penguin.Controls.Components.PCButton btnAlertUpListen;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertUpSpecifyFile;
        private System.Windows.Forms.Label lblPercentAlertUp;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertUpSound4;
        private Penguin.Controls.CustomCheckbox chkAlertUpMute;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertUpSound3;
        private Penguin.Controls.SoundNumericUpDown numAlertUpCtr;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertUpSound2;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertUpStandard;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertUpSound1;
        private Penguin.Controls.CustomCheckbox chkSetTurningPointAlertSound;
        private System.Windows.Forms.Label lblAlertUp_title;
        private System.Windows.Forms.Label lblAlertDown_title;
        private System.Windows.Forms.Label lblWin8Warning_AlertDown;
        private System.Windows.Forms.Label lblNumberSoundAlertDownUnit;
        private System.Windows.Forms.Label lblNumberOfAlertDown;
        private System.Windows.Forms.NumericUpDown numNumberOfAlertDown;
        private System.Windows.Forms.TextBox textBoxAlertDownSpecifyFile;
        private System.Windows.Forms.Label lblAlertDownSound;
        private Penguin.Controls.Components.PCButton pcButtonAlertDownSpecifyFile;
        private Penguin.Controls.Components.PCButton btnAlertDownListen;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertDownSpecifyFile;
        private System.Windows.Forms.Label lblPercentAlertDown;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertDownSound4;
        private Penguin.Controls.CustomCheckbox chkAlertDownMute;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertDownSound3;
        private Penguin.Controls.SoundNumericUpDown numAlertDownCtr;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertDownSound2;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertDownStandard;
        private Penguin.Controls.CustomRadiobutton radioButtonAlertDownSound1;
        /// <summary>
        /// Radio buttons form one group per parent container. These two panels keep the up and down
        /// choices independent of each other and of the main alert radios in tabAlertSound; the
        /// dealt radios have their own group in customGroupBoxDealt.
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel pnAlertUp_RadioGroup;
        private Penguin.Controls.CustomControl.CustomPanel pnAlertDown_RadioGroup;

        /// <summary>
        /// Disposes the designer container, and with it toolTip1, before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds every control and stacks the dealt group box, the tab control
        /// and the OK/Cancel panel inside a top-down, auto-sizing flow panel. It attaches the
        /// handlers for the dealt controls, the main alert controls, the file dialog and the form
        /// events. The up and down controls get none here; SetupAlertSoundSettingEvent attaches
        /// theirs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabAlertSetting = new Penguin.Controls.CTabControl();
            this.tabAlertSound = new System.Windows.Forms.TabPage();
            this.lblWin8Warning = new System.Windows.Forms.Label();
            this.lblNumberSoundUnit = new System.Windows.Forms.Label();
            this.lblNumberOfAlert = new System.Windows.Forms.Label();
            this.numNumberOfAlert = new System.Windows.Forms.NumericUpDown();
            this.textBoxAlertSpecifyFile = new System.Windows.Forms.TextBox();
            this.lblAlertSound = new System.Windows.Forms.Label();
            this.pcButtonAlertSpecifyFile = new Penguin.Controls.Components.PCButton();
            this.btnAlertListen = new Penguin.Controls.Components.PCButton();
            this.radioButtonAlertSpecifyFile = new Penguin.Controls.CustomRadiobutton();
            this.lblPercentAlert = new System.Windows.Forms.Label();
            this.radioButtonAlertSound4 = new Penguin.Controls.CustomRadiobutton();
            this.chkAlertMute = new Penguin.Controls.CustomCheckbox();
            this.radioButtonAlertSound3 = new Penguin.Controls.CustomRadiobutton();
            this.numAlertCtr = new Penguin.Controls.SoundNumericUpDown();
            this.radioButtonAlertSound2 = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonAlertStandard = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonAlertSound1 = new Penguin.Controls.CustomRadiobutton();
            this.tabTurningPointAlertSound = new System.Windows.Forms.TabPage();
            this.btnDone = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.numDealtCtr = new Penguin.Controls.SoundNumericUpDown();
            this.lblPercentDealt = new System.Windows.Forms.Label();
            this.btnDealtListen = new Penguin.Controls.Components.PCButton();
            this.chkDealtMute = new Penguin.Controls.CustomCheckbox();
            this.lblDealtSound = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxDealtSpecifyFile = new System.Windows.Forms.TextBox();
            this.pcButtonDealtSpecifyFile = new Penguin.Controls.Components.PCButton();
            this.radioButtonDealtSpecifyFile = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonDealtSound4 = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonDealtSound3 = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonDealtSound2 = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonDealtSound1 = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonDealtStandard = new Penguin.Controls.CustomRadiobutton();
            this.customGroupBoxDealt = new Penguin.Controls.CustomGroupBox();
            this.openFileDialogSound = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.flowLayoutPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNumberSoundAlertUpUnit = new System.Windows.Forms.Label();
            this.lblNumberOfAlertUp = new System.Windows.Forms.Label();
            this.numNumberOfAlertUp = new System.Windows.Forms.NumericUpDown();
            this.textBoxAlertUpSpecifyFile = new System.Windows.Forms.TextBox();
            this.lblAlertUpSound = new System.Windows.Forms.Label();
            this.pcButtonAlertUpSpecifyFile = new Penguin.Controls.Components.PCButton();
            this.btnAlertUpListen = new Penguin.Controls.Components.PCButton();
            this.radioButtonAlertUpSpecifyFile = new Penguin.Controls.CustomRadiobutton();
            this.lblPercentAlertUp = new System.Windows.Forms.Label();
            this.radioButtonAlertUpSound4 = new Penguin.Controls.CustomRadiobutton();
            this.chkAlertUpMute = new Penguin.Controls.CustomCheckbox();
            this.radioButtonAlertUpSound3 = new Penguin.Controls.CustomRadiobutton();
            this.numAlertUpCtr = new Penguin.Controls.SoundNumericUpDown();
            this.radioButtonAlertUpSound2 = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonAlertUpStandard = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonAlertUpSound1 = new Penguin.Controls.CustomRadiobutton();
            this.lblWin8Warning_AlertDown = new System.Windows.Forms.Label();
            this.lblNumberSoundAlertDownUnit = new System.Windows.Forms.Label();
            this.lblNumberOfAlertDown = new System.Windows.Forms.Label();
            this.numNumberOfAlertDown = new System.Windows.Forms.NumericUpDown();
            this.textBoxAlertDownSpecifyFile = new System.Windows.Forms.TextBox();
            this.lblAlertDownSound = new System.Windows.Forms.Label();
            this.pcButtonAlertDownSpecifyFile = new Penguin.Controls.Components.PCButton();
            this.btnAlertDownListen = new Penguin.Controls.Components.PCButton();
            this.radioButtonAlertDownSpecifyFile = new Penguin.Controls.CustomRadiobutton();
            this.lblPercentAlertDown = new System.Windows.Forms.Label();
            this.radioButtonAlertDownSound4 = new Penguin.Controls.CustomRadiobutton();
            this.chkAlertDownMute = new Penguin.Controls.CustomCheckbox();
            this.radioButtonAlertDownSound3 = new Penguin.Controls.CustomRadiobutton();
            this.numAlertDownCtr = new Penguin.Controls.SoundNumericUpDown();
            this.radioButtonAlertDownSound2 = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonAlertDownStandard = new Penguin.Controls.CustomRadiobutton();
            this.radioButtonAlertDownSound1 = new Penguin.Controls.CustomRadiobutton();
            this.lblAlertDown_title = new System.Windows.Forms.Label();
            this.lblAlertUp_title = new System.Windows.Forms.Label();
            this.chkSetTurningPointAlertSound = new Penguin.Controls.CustomCheckbox();
            this.pnAlertUp_RadioGroup = new Penguin.Controls.CustomControl.CustomPanel();
            this.pnAlertDown_RadioGroup = new Penguin.Controls.CustomControl.CustomPanel();
            this.pnAlertUp_RadioGroup.SuspendLayout();
            this.pnAlertDown_RadioGroup.SuspendLayout();
            this.tabAlertSetting.SuspendLayout();
            this.tabAlertSound.SuspendLayout();
            this.tabTurningPointAlertSound.SuspendLayout();
            this.customGroupBoxDealt.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAlertSetting
            // 
            this.tabAlertSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabAlertSetting.Controls.Add(this.tabAlertSound);
            this.tabAlertSetting.Controls.Add(this.tabTurningPointAlertSound);
            this.tabAlertSetting.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabAlertSetting.Location = new System.Drawing.Point(10, 121);
            this.tabAlertSetting.Margin = new System.Windows.Forms.Padding(10, 0, 6, 3);
            this.tabAlertSetting.Name = "tabAlertSetting";
            this.tabAlertSetting.SelectedIndex = 0;
            this.tabAlertSetting.Size = new System.Drawing.Size(493, 300);
            this.tabAlertSetting.TabIndex = 0;
            // 
            // tabAlertSound
            // 
            this.tabAlertSound.Controls.Add(this.lblWin8Warning);
            this.tabAlertSound.Controls.Add(this.lblNumberSoundUnit);
            this.tabAlertSound.Controls.Add(this.lblNumberOfAlert);
            this.tabAlertSound.Controls.Add(this.numNumberOfAlert);
            this.tabAlertSound.Controls.Add(this.textBoxAlertSpecifyFile);
            this.tabAlertSound.Controls.Add(this.lblAlertSound);
            this.tabAlertSound.Controls.Add(this.pcButtonAlertSpecifyFile);
            this.tabAlertSound.Controls.Add(this.btnAlertListen);
            this.tabAlertSound.Controls.Add(this.radioButtonAlertSpecifyFile);
            this.tabAlertSound.Controls.Add(this.lblPercentAlert);
            this.tabAlertSound.Controls.Add(this.radioButtonAlertSound4);
            this.tabAlertSound.Controls.Add(this.chkAlertMute);
            this.tabAlertSound.Controls.Add(this.radioButtonAlertSound3);
            this.tabAlertSound.Controls.Add(this.numAlertCtr);
            this.tabAlertSound.Controls.Add(this.radioButtonAlertSound2);
            this.tabAlertSound.Controls.Add(this.radioButtonAlertStandard);
            this.tabAlertSound.Controls.Add(this.radioButtonAlertSound1);
            this.tabAlertSound.Location = new System.Drawing.Point(4, 25);
            this.tabAlertSound.Name = "tabAlertSound";
            this.tabAlertSound.Padding = new System.Windows.Forms.Padding(3);
            this.tabAlertSound.Size = new System.Drawing.Size(485, 270);
            this.tabAlertSound.TabIndex = 2;
            this.tabAlertSound.Text = "tabAlertSound";
            this.tabAlertSound.UseVisualStyleBackColor = true;
            // 
            // lblWin8Warning
            // 
            this.lblWin8Warning.AutoSize = true;
            this.lblWin8Warning.Location = new System.Drawing.Point(9, 25);
            this.lblWin8Warning.Name = "lblWin8Warning";
            this.lblWin8Warning.Size = new System.Drawing.Size(35, 13);
            this.lblWin8Warning.TabIndex = 15;
            this.lblWin8Warning.Text = "lblWin8Warning";
            // 
            // lblNumberSoundUnit
            // 
            this.lblNumberSoundUnit.AutoSize = true;
            this.lblNumberSoundUnit.Location = new System.Drawing.Point(324, 5);
            this.lblNumberSoundUnit.Name = "lblNumberSoundUnit";
            this.lblNumberSoundUnit.Size = new System.Drawing.Size(15, 13);
            this.lblNumberSoundUnit.TabIndex = 14;
            this.lblNumberSoundUnit.Text = "%";
            // 
            // lblNumberOfAlert
            // 
            this.lblNumberOfAlert.AutoSize = true;
            this.lblNumberOfAlert.Location = new System.Drawing.Point(217, 4);
            this.lblNumberOfAlert.Name = "lblNumberOfAlert";
            this.lblNumberOfAlert.Size = new System.Drawing.Size(35, 13);
            this.lblNumberOfAlert.TabIndex = 13;
            this.lblNumberOfAlert.Text = "lblNumberOfAlert";
            // 
            // numNumberOfAlert
            // 
            this.numNumberOfAlert.Location = new System.Drawing.Point(278, 1);
            this.numNumberOfAlert.Name = "numNumberOfAlert";
            this.numNumberOfAlert.Size = new System.Drawing.Size(46, 20);
            this.numNumberOfAlert.TabIndex = 13;
            this.numNumberOfAlert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNumberOfAlert.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // textBoxAlertSpecifyFile
            // 
            this.textBoxAlertSpecifyFile.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBoxAlertSpecifyFile.Location = new System.Drawing.Point(201, 78);
            this.textBoxAlertSpecifyFile.Name = "textBoxAlertSpecifyFile";
            this.textBoxAlertSpecifyFile.ReadOnly = true;
            this.textBoxAlertSpecifyFile.Size = new System.Drawing.Size(274, 20);
            this.textBoxAlertSpecifyFile.TabIndex = 12;
            // 
            // lblAlertSound
            // 
            this.lblAlertSound.AutoSize = true;
            this.lblAlertSound.Location = new System.Drawing.Point(9, 4);
            this.lblAlertSound.Name = "lblAlertSound";
            this.lblAlertSound.Size = new System.Drawing.Size(35, 13);
            this.lblAlertSound.TabIndex = 0;
            this.lblAlertSound.Text = "lblAlertSound";
            // 
            // pcButtonAlertSpecifyFile
            // 
            this.pcButtonAlertSpecifyFile.BackColor = System.Drawing.Color.Transparent;
            this.pcButtonAlertSpecifyFile.Enabled = false;
            this.pcButtonAlertSpecifyFile.Location = new System.Drawing.Point(105, 76);
            this.pcButtonAlertSpecifyFile.Name = "pcButtonAlertSpecifyFile";
            this.pcButtonAlertSpecifyFile.ReadOnly = false;
            this.pcButtonAlertSpecifyFile.Size = new System.Drawing.Size(88, 21);
            this.pcButtonAlertSpecifyFile.TabIndex = 11;
            this.pcButtonAlertSpecifyFile.Text = null;
            this.pcButtonAlertSpecifyFile.UseVisualStyleBackColor = true;
            // 
            // btnAlertListen
            // 
            this.btnAlertListen.BackColor = System.Drawing.Color.Transparent;
            this.btnAlertListen.Location = new System.Drawing.Point(349, 1);
            this.btnAlertListen.Name = "btnAlertListen";
            this.btnAlertListen.ReadOnly = false;
            this.btnAlertListen.Size = new System.Drawing.Size(44, 21);
            this.btnAlertListen.TabIndex = 4;
            this.btnAlertListen.Text = null;
            this.btnAlertListen.UseVisualStyleBackColor = true;
            this.btnAlertListen.Click += new System.EventHandler(this.btnAlertListen_Click);
            // 
            // radioButtonAlertSpecifyFile
            // 
            this.radioButtonAlertSpecifyFile.AutoSize = true;
            this.radioButtonAlertSpecifyFile.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertSpecifyFile.Location = new System.Drawing.Point(11, 78);
            this.radioButtonAlertSpecifyFile.Name = "radioButtonAlertSpecifyFile";
            this.radioButtonAlertSpecifyFile.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertSpecifyFile.TabIndex = 10;
            this.radioButtonAlertSpecifyFile.TabStop = true;
            this.radioButtonAlertSpecifyFile.Text = "radioButtonAlertSpecifyFile";
            this.radioButtonAlertSpecifyFile.UseVisualStyleBackColor = true;
            this.radioButtonAlertSpecifyFile.Click += new System.EventHandler(this.radioAlertSound_Click);
            // 
            // lblPercentAlert
            // 
            this.lblPercentAlert.AutoSize = true;
            this.lblPercentAlert.Location = new System.Drawing.Point(195, 4);
            this.lblPercentAlert.Name = "lblPercentAlert";
            this.lblPercentAlert.Size = new System.Drawing.Size(15, 13);
            this.lblPercentAlert.TabIndex = 3;
            this.lblPercentAlert.Text = "%";
            // 
            // radioButtonAlertSound4
            // 
            this.radioButtonAlertSound4.AutoSize = true;
            this.radioButtonAlertSound4.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertSound4.Location = new System.Drawing.Point(387, 49);
            this.radioButtonAlertSound4.Name = "radioButtonAlertSound4";
            this.radioButtonAlertSound4.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertSound4.TabIndex = 9;
            this.radioButtonAlertSound4.TabStop = true;
            this.radioButtonAlertSound4.Text = "radioButtonAlertSound4";
            this.radioButtonAlertSound4.UseVisualStyleBackColor = true;
            this.radioButtonAlertSound4.Click += new System.EventHandler(this.radioAlertSound_Click);
            // 
            // chkAlertMute
            // 
            this.chkAlertMute.AutoSize = true;
            this.chkAlertMute.DisableForeColor = System.Drawing.Color.Empty;
            this.chkAlertMute.Location = new System.Drawing.Point(79, 3);
            this.chkAlertMute.Name = "chkAlertMute";
            this.chkAlertMute.Size = new System.Drawing.Size(15, 14);
            this.chkAlertMute.TabIndex = 1;
            this.chkAlertMute.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertSound3
            // 
            this.radioButtonAlertSound3.AutoSize = true;
            this.radioButtonAlertSound3.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertSound3.Location = new System.Drawing.Point(293, 49);
            this.radioButtonAlertSound3.Name = "radioButtonAlertSound3";
            this.radioButtonAlertSound3.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertSound3.TabIndex = 8;
            this.radioButtonAlertSound3.TabStop = true;
            this.radioButtonAlertSound3.Text = "radioButtonAlertSound3";
            this.radioButtonAlertSound3.UseVisualStyleBackColor = true;
            this.radioButtonAlertSound3.Click += new System.EventHandler(this.radioAlertSound_Click);
            // 
            // numAlertCtr
            // 
            this.numAlertCtr.Location = new System.Drawing.Point(147, 1);
            this.numAlertCtr.Name = "numAlertCtr";
            this.numAlertCtr.Size = new System.Drawing.Size(46, 20);
            this.numAlertCtr.TabIndex = 2;
            this.numAlertCtr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAlertCtr.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // radioButtonAlertSound2
            // 
            this.radioButtonAlertSound2.AutoSize = true;
            this.radioButtonAlertSound2.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertSound2.Location = new System.Drawing.Point(201, 49);
            this.radioButtonAlertSound2.Name = "radioButtonAlertSound2";
            this.radioButtonAlertSound2.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertSound2.TabIndex = 7;
            this.radioButtonAlertSound2.TabStop = true;
            this.radioButtonAlertSound2.Text = "radioButtonAlertSound2";
            this.radioButtonAlertSound2.UseVisualStyleBackColor = true;
            this.radioButtonAlertSound2.Click += new System.EventHandler(this.radioAlertSound_Click);
            // 
            // radioButtonAlertStandard
            // 
            this.radioButtonAlertStandard.AutoSize = true;
            this.radioButtonAlertStandard.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertStandard.Location = new System.Drawing.Point(11, 49);
            this.radioButtonAlertStandard.Name = "radioButtonAlertStandard";
            this.radioButtonAlertStandard.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertStandard.TabIndex = 5;
            this.radioButtonAlertStandard.TabStop = true;
            this.radioButtonAlertStandard.Text = "radioButtonAlertStandard";
            this.radioButtonAlertStandard.UseVisualStyleBackColor = true;
            this.radioButtonAlertStandard.Click += new System.EventHandler(this.radioAlertSound_Click);
            // 
            // radioButtonAlertSound1
            // 
            this.radioButtonAlertSound1.AutoSize = true;
            this.radioButtonAlertSound1.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertSound1.Location = new System.Drawing.Point(105, 49);
            this.radioButtonAlertSound1.Name = "radioButtonAlertSound1";
            this.radioButtonAlertSound1.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertSound1.TabIndex = 6;
            this.radioButtonAlertSound1.TabStop = true;
            this.radioButtonAlertSound1.Text = "radioButtonAlertSound1";
            this.radioButtonAlertSound1.UseVisualStyleBackColor = true;
            this.radioButtonAlertSound1.Click += new System.EventHandler(this.radioAlertSound_Click);
            // 
            // tabTurningPointAlertSound
            // 
            this.tabTurningPointAlertSound.Controls.Add(this.chkSetTurningPointAlertSound);
            this.tabTurningPointAlertSound.Controls.Add(this.lblAlertUp_title);
            this.tabTurningPointAlertSound.Controls.Add(this.lblAlertDown_title);
            this.tabTurningPointAlertSound.Controls.Add(this.lblWin8Warning_AlertDown);
            this.tabTurningPointAlertSound.Controls.Add(this.lblNumberSoundAlertDownUnit);
            this.tabTurningPointAlertSound.Controls.Add(this.lblNumberOfAlertDown);
            this.tabTurningPointAlertSound.Controls.Add(this.numNumberOfAlertDown);
            this.tabTurningPointAlertSound.Controls.Add(this.lblAlertDownSound);
            this.tabTurningPointAlertSound.Controls.Add(this.btnAlertDownListen);
            this.tabTurningPointAlertSound.Controls.Add(this.lblPercentAlertDown);
            this.tabTurningPointAlertSound.Controls.Add(this.chkAlertDownMute);
            this.tabTurningPointAlertSound.Controls.Add(this.numAlertDownCtr);
            this.tabTurningPointAlertSound.Controls.Add(this.lblNumberSoundAlertUpUnit);
            this.tabTurningPointAlertSound.Controls.Add(this.lblNumberOfAlertUp);
            this.tabTurningPointAlertSound.Controls.Add(this.numNumberOfAlertUp);
            this.tabTurningPointAlertSound.Controls.Add(this.lblAlertUpSound);
            this.tabTurningPointAlertSound.Controls.Add(this.btnAlertUpListen);
            this.tabTurningPointAlertSound.Controls.Add(this.lblPercentAlertUp);
            this.tabTurningPointAlertSound.Controls.Add(this.chkAlertUpMute);
            this.tabTurningPointAlertSound.Controls.Add(this.numAlertUpCtr);
            this.tabTurningPointAlertSound.Controls.Add(this.pnAlertDown_RadioGroup);
            this.tabTurningPointAlertSound.Controls.Add(this.pnAlertUp_RadioGroup);
            this.tabTurningPointAlertSound.Location = new System.Drawing.Point(4, 25);
            this.tabTurningPointAlertSound.Name = "tabTurningPointAlertSound";
            this.tabTurningPointAlertSound.Padding = new System.Windows.Forms.Padding(3);
            this.tabTurningPointAlertSound.Size = new System.Drawing.Size(485, 270);
            this.tabTurningPointAlertSound.TabIndex = 2;
            this.tabTurningPointAlertSound.Text = "tabTurningPointAlertSound";
            this.tabTurningPointAlertSound.UseVisualStyleBackColor = true;
            // 
            // pnAlertUp_RadioGroup
            // 
            this.pnAlertUp_RadioGroup.Controls.Add(this.textBoxAlertUpSpecifyFile);
            this.pnAlertUp_RadioGroup.Controls.Add(this.pcButtonAlertUpSpecifyFile);
            this.pnAlertUp_RadioGroup.Controls.Add(this.radioButtonAlertUpSpecifyFile);
            this.pnAlertUp_RadioGroup.Controls.Add(this.radioButtonAlertUpSound4);
            this.pnAlertUp_RadioGroup.Controls.Add(this.radioButtonAlertUpSound3);
            this.pnAlertUp_RadioGroup.Controls.Add(this.radioButtonAlertUpSound2);
            this.pnAlertUp_RadioGroup.Controls.Add(this.radioButtonAlertUpSound1);
            this.pnAlertUp_RadioGroup.Controls.Add(this.radioButtonAlertUpStandard);
            this.pnAlertUp_RadioGroup.Location = new System.Drawing.Point(0, 71);
            this.pnAlertUp_RadioGroup.Name = "pnAlertUp_RadioGroup";
            this.pnAlertUp_RadioGroup.Size = new System.Drawing.Size(485, 60);
            this.pnAlertUp_RadioGroup.TabIndex = 2;
            // 
            // pnAlertDown_RadioGroup
            // 
            this.pnAlertDown_RadioGroup.Controls.Add(this.textBoxAlertDownSpecifyFile);
            this.pnAlertDown_RadioGroup.Controls.Add(this.pcButtonAlertDownSpecifyFile);
            this.pnAlertDown_RadioGroup.Controls.Add(this.radioButtonAlertDownSpecifyFile);
            this.pnAlertDown_RadioGroup.Controls.Add(this.radioButtonAlertDownSound4);
            this.pnAlertDown_RadioGroup.Controls.Add(this.radioButtonAlertDownSound3);
            this.pnAlertDown_RadioGroup.Controls.Add(this.radioButtonAlertDownSound2);
            this.pnAlertDown_RadioGroup.Controls.Add(this.radioButtonAlertDownSound1);
            this.pnAlertDown_RadioGroup.Controls.Add(this.radioButtonAlertDownStandard);
            this.pnAlertDown_RadioGroup.Location = new System.Drawing.Point(0, 180);
            this.pnAlertDown_RadioGroup.Name = "pnAlertDown_RadioGroup";
            this.pnAlertDown_RadioGroup.Size = new System.Drawing.Size(485, 60);
            this.pnAlertDown_RadioGroup.TabIndex = 2;
            // 
            // btnDone
            // 
            this.btnDone.BackColor = System.Drawing.Color.Transparent;
            this.btnDone.Location = new System.Drawing.Point(22, 3);
            this.btnDone.Name = "btnDone";
            this.btnDone.ReadOnly = false;
            this.btnDone.Size = new System.Drawing.Size(75, 21);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = null;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(104, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = null;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // numDealtCtr
            // 
            this.numDealtCtr.Location = new System.Drawing.Point(147, 17);
            this.numDealtCtr.Name = "numDealtCtr";
            this.numDealtCtr.Size = new System.Drawing.Size(46, 20);
            this.numDealtCtr.TabIndex = 2;
            this.numDealtCtr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDealtCtr.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // lblPercentDealt
            // 
            this.lblPercentDealt.AutoSize = true;
            this.lblPercentDealt.Location = new System.Drawing.Point(195, 20);
            this.lblPercentDealt.Name = "lblPercentDealt";
            this.lblPercentDealt.Size = new System.Drawing.Size(15, 13);
            this.lblPercentDealt.TabIndex = 3;
            this.lblPercentDealt.Text = "%";
            // 
            // btnDealtListen
            // 
            this.btnDealtListen.BackColor = System.Drawing.Color.Transparent;
            this.btnDealtListen.Location = new System.Drawing.Point(212, 16);
            this.btnDealtListen.Name = "btnDealtListen";
            this.btnDealtListen.ReadOnly = false;
            this.btnDealtListen.Size = new System.Drawing.Size(44, 21);
            this.btnDealtListen.TabIndex = 4;
            this.btnDealtListen.Text = null;
            this.btnDealtListen.UseVisualStyleBackColor = true;
            this.btnDealtListen.Click += new System.EventHandler(this.btnDealtListen_Click);
            // 
            // chkDealtMute
            // 
            this.chkDealtMute.AutoSize = true;
            this.chkDealtMute.DisableForeColor = System.Drawing.Color.Empty;
            this.chkDealtMute.Location = new System.Drawing.Point(79, 19);
            this.chkDealtMute.Name = "chkDealtMute";
            this.chkDealtMute.Size = new System.Drawing.Size(15, 14);
            this.chkDealtMute.TabIndex = 1;
            this.chkDealtMute.UseVisualStyleBackColor = true;
            // 
            // lblDealtSound
            // 
            this.lblDealtSound.AutoSize = true;
            this.lblDealtSound.Location = new System.Drawing.Point(9, 20);
            this.lblDealtSound.Name = "lblDealtSound";
            this.lblDealtSound.Size = new System.Drawing.Size(35, 13);
            this.lblDealtSound.TabIndex = 0;
            this.lblDealtSound.Text = "lblDealtSound";
            // 
            // textBoxDealtSpecifyFile
            // 
            this.textBoxDealtSpecifyFile.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBoxDealtSpecifyFile.Location = new System.Drawing.Point(201, 78);
            this.textBoxDealtSpecifyFile.Name = "textBoxDealtSpecifyFile";
            this.textBoxDealtSpecifyFile.ReadOnly = true;
            this.textBoxDealtSpecifyFile.Size = new System.Drawing.Size(274, 20);
            this.textBoxDealtSpecifyFile.TabIndex = 12;
            // 
            // pcButtonDealtSpecifyFile
            // 
            this.pcButtonDealtSpecifyFile.BackColor = System.Drawing.Color.Transparent;
            this.pcButtonDealtSpecifyFile.Enabled = false;
            this.pcButtonDealtSpecifyFile.Location = new System.Drawing.Point(105, 76);
            this.pcButtonDealtSpecifyFile.Name = "pcButtonDealtSpecifyFile";
            this.pcButtonDealtSpecifyFile.ReadOnly = false;
            this.pcButtonDealtSpecifyFile.Size = new System.Drawing.Size(88, 21);
            this.pcButtonDealtSpecifyFile.TabIndex = 11;
            this.pcButtonDealtSpecifyFile.Text = null;
            this.pcButtonDealtSpecifyFile.UseVisualStyleBackColor = true;
            // 
            // radioButtonDealtSpecifyFile
            // 
            this.radioButtonDealtSpecifyFile.AutoSize = true;
            this.radioButtonDealtSpecifyFile.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonDealtSpecifyFile.Location = new System.Drawing.Point(11, 78);
            this.radioButtonDealtSpecifyFile.Name = "radioButtonDealtSpecifyFile";
            this.radioButtonDealtSpecifyFile.Size = new System.Drawing.Size(85, 17);
            this.radioButtonDealtSpecifyFile.TabIndex = 10;
            this.radioButtonDealtSpecifyFile.TabStop = true;
            this.radioButtonDealtSpecifyFile.Text = "radioButtonDealtSpecifyFile";
            this.radioButtonDealtSpecifyFile.UseVisualStyleBackColor = true;
            this.radioButtonDealtSpecifyFile.Click += new System.EventHandler(this.radioDealtSound_Click);
            // 
            // radioButtonDealtSound4
            // 
            this.radioButtonDealtSound4.AutoSize = true;
            this.radioButtonDealtSound4.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonDealtSound4.Location = new System.Drawing.Point(387, 49);
            this.radioButtonDealtSound4.Name = "radioButtonDealtSound4";
            this.radioButtonDealtSound4.Size = new System.Drawing.Size(85, 17);
            this.radioButtonDealtSound4.TabIndex = 9;
            this.radioButtonDealtSound4.TabStop = true;
            this.radioButtonDealtSound4.Text = "radioButtonDealtSound4";
            this.radioButtonDealtSound4.UseVisualStyleBackColor = true;
            this.radioButtonDealtSound4.Click += new System.EventHandler(this.radioDealtSound_Click);
            // 
            // radioButtonDealtSound3
            // 
            this.radioButtonDealtSound3.AutoSize = true;
            this.radioButtonDealtSound3.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonDealtSound3.Location = new System.Drawing.Point(293, 49);
            this.radioButtonDealtSound3.Name = "radioButtonDealtSound3";
            this.radioButtonDealtSound3.Size = new System.Drawing.Size(85, 17);
            this.radioButtonDealtSound3.TabIndex = 8;
            this.radioButtonDealtSound3.TabStop = true;
            this.radioButtonDealtSound3.Text = "radioButtonDealtSound3";
            this.radioButtonDealtSound3.UseVisualStyleBackColor = true;
            this.radioButtonDealtSound3.Click += new System.EventHandler(this.radioDealtSound_Click);
            // 
            // radioButtonDealtSound2
            // 
            this.radioButtonDealtSound2.AutoSize = true;
            this.radioButtonDealtSound2.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonDealtSound2.Location = new System.Drawing.Point(199, 49);
            this.radioButtonDealtSound2.Name = "radioButtonDealtSound2";
            this.radioButtonDealtSound2.Size = new System.Drawing.Size(85, 17);
            this.radioButtonDealtSound2.TabIndex = 7;
            this.radioButtonDealtSound2.TabStop = true;
            this.radioButtonDealtSound2.Text = "radioButtonDealtSound2";
            this.radioButtonDealtSound2.UseVisualStyleBackColor = true;
            this.radioButtonDealtSound2.Click += new System.EventHandler(this.radioDealtSound_Click);
            // 
            // radioButtonDealtSound1
            // 
            this.radioButtonDealtSound1.AutoSize = true;
            this.radioButtonDealtSound1.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonDealtSound1.Location = new System.Drawing.Point(105, 49);
            this.radioButtonDealtSound1.Name = "radioButtonDealtSound1";
            this.radioButtonDealtSound1.Size = new System.Drawing.Size(85, 17);
            this.radioButtonDealtSound1.TabIndex = 6;
            this.radioButtonDealtSound1.TabStop = true;
            this.radioButtonDealtSound1.Text = "radioButtonDealtSound1";
            this.radioButtonDealtSound1.UseVisualStyleBackColor = true;
            this.radioButtonDealtSound1.Click += new System.EventHandler(this.radioDealtSound_Click);
            // 
            // radioButtonDealtStandard
            // 
            this.radioButtonDealtStandard.AutoSize = true;
            this.radioButtonDealtStandard.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonDealtStandard.Location = new System.Drawing.Point(11, 49);
            this.radioButtonDealtStandard.Name = "radioButtonDealtStandard";
            this.radioButtonDealtStandard.Size = new System.Drawing.Size(85, 17);
            this.radioButtonDealtStandard.TabIndex = 5;
            this.radioButtonDealtStandard.TabStop = true;
            this.radioButtonDealtStandard.Text = "radioButtonDealtStandard";
            this.radioButtonDealtStandard.UseVisualStyleBackColor = true;
            this.radioButtonDealtStandard.Click += new System.EventHandler(this.radioDealtSound_Click);
            // 
            // customGroupBoxDealt
            // 
            this.customGroupBoxDealt.BorderColor = System.Drawing.Color.Black;
            this.customGroupBoxDealt.BorderSize = 1;
            this.customGroupBoxDealt.Controls.Add(this.textBoxDealtSpecifyFile);
            this.customGroupBoxDealt.Controls.Add(this.lblDealtSound);
            this.customGroupBoxDealt.Controls.Add(this.pcButtonDealtSpecifyFile);
            this.customGroupBoxDealt.Controls.Add(this.numDealtCtr);
            this.customGroupBoxDealt.Controls.Add(this.radioButtonDealtSpecifyFile);
            this.customGroupBoxDealt.Controls.Add(this.lblPercentDealt);
            this.customGroupBoxDealt.Controls.Add(this.radioButtonDealtSound4);
            this.customGroupBoxDealt.Controls.Add(this.btnDealtListen);
            this.customGroupBoxDealt.Controls.Add(this.radioButtonDealtSound3);
            this.customGroupBoxDealt.Controls.Add(this.chkDealtMute);
            this.customGroupBoxDealt.Controls.Add(this.radioButtonDealtSound2);
            this.customGroupBoxDealt.Controls.Add(this.radioButtonDealtStandard);
            this.customGroupBoxDealt.Controls.Add(this.radioButtonDealtSound1);
            this.customGroupBoxDealt.Location = new System.Drawing.Point(10, 10);
            this.customGroupBoxDealt.Margin = new System.Windows.Forms.Padding(10, 10, 6, 3);
            this.customGroupBoxDealt.Name = "customGroupBoxDealt";
            this.customGroupBoxDealt.Size = new System.Drawing.Size(493, 108);
            this.customGroupBoxDealt.TabIndex = 0;
            this.customGroupBoxDealt.Text = "customGroupBoxDealt";
            this.customGroupBoxDealt.TextColor = System.Drawing.Color.Black;
            // 
            // openFileDialogSound
            // 
            this.openFileDialogSound.FileName = "openFileDialogSound";
            this.openFileDialogSound.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogSound_FileOk);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.btnDone);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(154, 443);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 29);
            this.panel1.TabIndex = 2;
            // 
            // flowLayoutPanelContainer
            // 
            this.flowLayoutPanelContainer.AutoSize = true;
            this.flowLayoutPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelContainer.Controls.Add(this.customGroupBoxDealt);
            this.flowLayoutPanelContainer.Controls.Add(this.tabAlertSetting);
            this.flowLayoutPanelContainer.Controls.Add(this.panel1);
            this.flowLayoutPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelContainer.Name = "flowLayoutPanelContainer";
            this.flowLayoutPanelContainer.Size = new System.Drawing.Size(509, 475);
            this.flowLayoutPanelContainer.TabIndex = 14;
            // 
            // lblNumberSoundAlertUpUnit
            // 
            this.lblNumberSoundAlertUpUnit.AutoSize = true;
            this.lblNumberSoundAlertUpUnit.Location = new System.Drawing.Point(321, 51);
            this.lblNumberSoundAlertUpUnit.Name = "lblNumberSoundAlertUpUnit";
            this.lblNumberSoundAlertUpUnit.Size = new System.Drawing.Size(15, 13);
            this.lblNumberSoundAlertUpUnit.TabIndex = 31;
            this.lblNumberSoundAlertUpUnit.Text = "%";
            // 
            // lblNumberOfAlertUp
            // 
            this.lblNumberOfAlertUp.AutoSize = true;
            this.lblNumberOfAlertUp.Location = new System.Drawing.Point(214, 50);
            this.lblNumberOfAlertUp.Name = "lblNumberOfAlertUp";
            this.lblNumberOfAlertUp.Size = new System.Drawing.Size(35, 13);
            this.lblNumberOfAlertUp.TabIndex = 30;
            this.lblNumberOfAlertUp.Text = "lblDealtSound";
            // 
            // numNumberOfAlertUp
            // 
            this.numNumberOfAlertUp.Location = new System.Drawing.Point(275, 47);
            this.numNumberOfAlertUp.Name = "numNumberOfAlertUp";
            this.numNumberOfAlertUp.Size = new System.Drawing.Size(46, 20);
            this.numNumberOfAlertUp.TabIndex = 29;
            this.numNumberOfAlertUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNumberOfAlertUp.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // textBoxAlertUpSpecifyFile
            // 
            this.textBoxAlertUpSpecifyFile.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBoxAlertUpSpecifyFile.Location = new System.Drawing.Point(198, 34);
            this.textBoxAlertUpSpecifyFile.Name = "textBoxAlertUpSpecifyFile";
            this.textBoxAlertUpSpecifyFile.ReadOnly = true;
            this.textBoxAlertUpSpecifyFile.Size = new System.Drawing.Size(274, 20);
            this.textBoxAlertUpSpecifyFile.TabIndex = 28;
            // 
            // lblAlertUpSound
            // 
            this.lblAlertUpSound.AutoSize = true;
            this.lblAlertUpSound.Location = new System.Drawing.Point(6, 50);
            this.lblAlertUpSound.Name = "lblAlertUpSound";
            this.lblAlertUpSound.Size = new System.Drawing.Size(35, 13);
            this.lblAlertUpSound.TabIndex = 16;
            this.lblAlertUpSound.Text = "lblAlertSound";
            // 
            // pcButtonAlertUpSpecifyFile
            // 
            this.pcButtonAlertUpSpecifyFile.BackColor = System.Drawing.Color.Transparent;
            this.pcButtonAlertUpSpecifyFile.Enabled = false;
            this.pcButtonAlertUpSpecifyFile.Location = new System.Drawing.Point(102, 32);
            this.pcButtonAlertUpSpecifyFile.Name = "pcButtonAlertUpSpecifyFile";
            this.pcButtonAlertUpSpecifyFile.ReadOnly = false;
            this.pcButtonAlertUpSpecifyFile.Size = new System.Drawing.Size(88, 21);
            this.pcButtonAlertUpSpecifyFile.TabIndex = 27;
            this.pcButtonAlertUpSpecifyFile.Text = null;
            this.pcButtonAlertUpSpecifyFile.UseVisualStyleBackColor = true;
            // 
            // btnAlertUpListen
            // 
            this.btnAlertUpListen.BackColor = System.Drawing.Color.Transparent;
            this.btnAlertUpListen.Location = new System.Drawing.Point(346, 45);
            this.btnAlertUpListen.Name = "btnAlertUpListen";
            this.btnAlertUpListen.ReadOnly = false;
            this.btnAlertUpListen.Size = new System.Drawing.Size(44, 21);
            this.btnAlertUpListen.TabIndex = 20;
            this.btnAlertUpListen.Text = null;
            this.btnAlertUpListen.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertUpSpecifyFile
            // 
            this.radioButtonAlertUpSpecifyFile.AutoSize = true;
            this.radioButtonAlertUpSpecifyFile.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.radioButtonAlertUpSpecifyFile.Location = new System.Drawing.Point(8, 34);
            this.radioButtonAlertUpSpecifyFile.Name = "radioButtonAlertUpSpecifyFile";
            this.radioButtonAlertUpSpecifyFile.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertUpSpecifyFile.TabIndex = 26;
            this.radioButtonAlertUpSpecifyFile.TabStop = true;
            this.radioButtonAlertUpSpecifyFile.Text = "radioButtonAlertSpecifyFile";
            this.radioButtonAlertUpSpecifyFile.UseVisualStyleBackColor = true;
            // 
            // lblPercentAlertUp
            // 
            this.lblPercentAlertUp.AutoSize = true;
            this.lblPercentAlertUp.Location = new System.Drawing.Point(192, 50);
            this.lblPercentAlertUp.Name = "lblPercentAlertUp";
            this.lblPercentAlertUp.Size = new System.Drawing.Size(15, 13);
            this.lblPercentAlertUp.TabIndex = 19;
            this.lblPercentAlertUp.Text = "%";
            // 
            // radioButtonAlertUpSound4
            // 
            this.radioButtonAlertUpSound4.AutoSize = true;
            this.radioButtonAlertUpSound4.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertUpSound4.Location = new System.Drawing.Point(384, 5);
            this.radioButtonAlertUpSound4.Name = "radioButtonAlertUpSound4";
            this.radioButtonAlertUpSound4.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertUpSound4.TabIndex = 25;
            this.radioButtonAlertUpSound4.TabStop = true;
            this.radioButtonAlertUpSound4.Text = "radioButtonAlertSound4";
            this.radioButtonAlertUpSound4.UseVisualStyleBackColor = true;
            // 
            // chkAlertUpMute
            // 
            this.chkAlertUpMute.AutoSize = true;
            this.chkAlertUpMute.DisableForeColor = System.Drawing.Color.Empty;
            this.chkAlertUpMute.Location = new System.Drawing.Point(76, 49);
            this.chkAlertUpMute.Name = "chkAlertUpMute";
            this.chkAlertUpMute.Size = new System.Drawing.Size(15, 14);
            this.chkAlertUpMute.TabIndex = 17;
            this.chkAlertUpMute.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertUpSound3
            // 
            this.radioButtonAlertUpSound3.AutoSize = true;
            this.radioButtonAlertUpSound3.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertUpSound3.Location = new System.Drawing.Point(290, 5);
            this.radioButtonAlertUpSound3.Name = "radioButtonAlertUpSound3";
            this.radioButtonAlertUpSound3.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertUpSound3.TabIndex = 24;
            this.radioButtonAlertUpSound3.TabStop = true;
            this.radioButtonAlertUpSound3.Text = "radioButtonAlertSound3";
            this.radioButtonAlertUpSound3.UseVisualStyleBackColor = true;
            // 
            // numAlertUpCtr
            // 
            this.numAlertUpCtr.Location = new System.Drawing.Point(144, 47);
            this.numAlertUpCtr.Name = "numAlertUpCtr";
            this.numAlertUpCtr.Size = new System.Drawing.Size(46, 20);
            this.numAlertUpCtr.TabIndex = 18;
            this.numAlertUpCtr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAlertUpCtr.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // radioButtonAlertUpSound2
            // 
            this.radioButtonAlertUpSound2.AutoSize = true;
            this.radioButtonAlertUpSound2.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertUpSound2.Location = new System.Drawing.Point(198, 5);
            this.radioButtonAlertUpSound2.Name = "radioButtonAlertUpSound2";
            this.radioButtonAlertUpSound2.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertUpSound2.TabIndex = 23;
            this.radioButtonAlertUpSound2.TabStop = true;
            this.radioButtonAlertUpSound2.Text = "radioButtonAlertSound2";
            this.radioButtonAlertUpSound2.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertUpStandard
            // 
            this.radioButtonAlertUpStandard.AutoSize = true;
            this.radioButtonAlertUpStandard.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertUpStandard.Location = new System.Drawing.Point(8, 5);
            this.radioButtonAlertUpStandard.Name = "radioButtonAlertUpStandard";
            this.radioButtonAlertUpStandard.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertUpStandard.TabIndex = 21;
            this.radioButtonAlertUpStandard.TabStop = true;
            this.radioButtonAlertUpStandard.Text = "radioButtonAlertStandard";
            this.radioButtonAlertUpStandard.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertUpSound1
            // 
            this.radioButtonAlertUpSound1.AutoSize = true;
            this.radioButtonAlertUpSound1.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertUpSound1.Location = new System.Drawing.Point(102, 5);
            this.radioButtonAlertUpSound1.Name = "radioButtonAlertUpSound1";
            this.radioButtonAlertUpSound1.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertUpSound1.TabIndex = 22;
            this.radioButtonAlertUpSound1.TabStop = true;
            this.radioButtonAlertUpSound1.Text = "radioButtonAlertSound1";
            this.radioButtonAlertUpSound1.UseVisualStyleBackColor = true;
            // 
            // lblWin8Warning_AlertDown
            // 
            this.lblWin8Warning_AlertDown.AutoSize = true;
            this.lblWin8Warning_AlertDown.Location = new System.Drawing.Point(6, 240);
            this.lblWin8Warning_AlertDown.Name = "lblWin8Warning_AlertDown";
            this.lblWin8Warning_AlertDown.Size = new System.Drawing.Size(35, 13);
            this.lblWin8Warning_AlertDown.TabIndex = 49;
            this.lblWin8Warning_AlertDown.Text = "lblWin8Warning_AlertDown";
            // 
            // lblNumberSoundAlertDownUnit
            // 
            this.lblNumberSoundAlertDownUnit.AutoSize = true;
            this.lblNumberSoundAlertDownUnit.Location = new System.Drawing.Point(321, 160);
            this.lblNumberSoundAlertDownUnit.Name = "lblNumberSoundAlertDownUnit";
            this.lblNumberSoundAlertDownUnit.Size = new System.Drawing.Size(15, 13);
            this.lblNumberSoundAlertDownUnit.TabIndex = 48;
            this.lblNumberSoundAlertDownUnit.Text = "%";
            // 
            // lblNumberOfAlertDown
            // 
            this.lblNumberOfAlertDown.AutoSize = true;
            this.lblNumberOfAlertDown.Location = new System.Drawing.Point(214, 159);
            this.lblNumberOfAlertDown.Name = "lblNumberOfAlertDown";
            this.lblNumberOfAlertDown.Size = new System.Drawing.Size(35, 13);
            this.lblNumberOfAlertDown.TabIndex = 47;
            this.lblNumberOfAlertDown.Text = "lblDealtSound";
            // 
            // numNumberOfAlertDown
            // 
            this.numNumberOfAlertDown.Location = new System.Drawing.Point(275, 156);
            this.numNumberOfAlertDown.Name = "numNumberOfAlertDown";
            this.numNumberOfAlertDown.Size = new System.Drawing.Size(46, 20);
            this.numNumberOfAlertDown.TabIndex = 46;
            this.numNumberOfAlertDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNumberOfAlertDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // textBoxAlertDownSpecifyFile
            // 
            this.textBoxAlertDownSpecifyFile.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBoxAlertDownSpecifyFile.Location = new System.Drawing.Point(198, 34);
            this.textBoxAlertDownSpecifyFile.Name = "textBoxAlertDownSpecifyFile";
            this.textBoxAlertDownSpecifyFile.ReadOnly = true;
            this.textBoxAlertDownSpecifyFile.Size = new System.Drawing.Size(274, 20);
            this.textBoxAlertDownSpecifyFile.TabIndex = 45;
            // 
            // lblAlertDownSound
            // 
            this.lblAlertDownSound.AutoSize = true;
            this.lblAlertDownSound.Location = new System.Drawing.Point(6, 159);
            this.lblAlertDownSound.Name = "lblAlertDownSound";
            this.lblAlertDownSound.Size = new System.Drawing.Size(35, 13);
            this.lblAlertDownSound.TabIndex = 33;
            this.lblAlertDownSound.Text = "lblAlertSound";
            // 
            // pcButtonAlertDownSpecifyFile
            // 
            this.pcButtonAlertDownSpecifyFile.BackColor = System.Drawing.Color.Transparent;
            this.pcButtonAlertDownSpecifyFile.Enabled = false;
            this.pcButtonAlertDownSpecifyFile.Location = new System.Drawing.Point(102, 32);
            this.pcButtonAlertDownSpecifyFile.Name = "pcButtonAlertDownSpecifyFile";
            this.pcButtonAlertDownSpecifyFile.ReadOnly = false;
            this.pcButtonAlertDownSpecifyFile.Size = new System.Drawing.Size(88, 21);
            this.pcButtonAlertDownSpecifyFile.TabIndex = 44;
            this.pcButtonAlertDownSpecifyFile.Text = null;
            this.pcButtonAlertDownSpecifyFile.UseVisualStyleBackColor = true;
            // 
            // btnAlertDownListen
            // 
            this.btnAlertDownListen.BackColor = System.Drawing.Color.Transparent;
            this.btnAlertDownListen.Location = new System.Drawing.Point(346, 154);
            this.btnAlertDownListen.Name = "btnAlertDownListen";
            this.btnAlertDownListen.ReadOnly = false;
            this.btnAlertDownListen.Size = new System.Drawing.Size(44, 21);
            this.btnAlertDownListen.TabIndex = 37;
            this.btnAlertDownListen.Text = null;
            this.btnAlertDownListen.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertDownSpecifyFile
            // 
            this.radioButtonAlertDownSpecifyFile.AutoSize = true;
            this.radioButtonAlertDownSpecifyFile.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.radioButtonAlertDownSpecifyFile.Location = new System.Drawing.Point(8, 34);
            this.radioButtonAlertDownSpecifyFile.Name = "radioButtonAlertDownSpecifyFile";
            this.radioButtonAlertDownSpecifyFile.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertDownSpecifyFile.TabIndex = 43;
            this.radioButtonAlertDownSpecifyFile.TabStop = true;
            this.radioButtonAlertDownSpecifyFile.Text = "radioButtonAlertSpecifyFile";
            this.radioButtonAlertDownSpecifyFile.UseVisualStyleBackColor = true;
            // 
            // lblPercentAlertDown
            // 
            this.lblPercentAlertDown.AutoSize = true;
            this.lblPercentAlertDown.Location = new System.Drawing.Point(192, 159);
            this.lblPercentAlertDown.Name = "lblPercentAlertDown";
            this.lblPercentAlertDown.Size = new System.Drawing.Size(15, 13);
            this.lblPercentAlertDown.TabIndex = 36;
            this.lblPercentAlertDown.Text = "%";
            // 
            // radioButtonAlertDownSound4
            // 
            this.radioButtonAlertDownSound4.AutoSize = true;
            this.radioButtonAlertDownSound4.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertDownSound4.Location = new System.Drawing.Point(384, 5);
            this.radioButtonAlertDownSound4.Name = "radioButtonAlertDownSound4";
            this.radioButtonAlertDownSound4.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertDownSound4.TabIndex = 42;
            this.radioButtonAlertDownSound4.TabStop = true;
            this.radioButtonAlertDownSound4.Text = "radioButtonAlertSound4";
            this.radioButtonAlertDownSound4.UseVisualStyleBackColor = true;
            // 
            // chkAlertDownMute
            // 
            this.chkAlertDownMute.AutoSize = true;
            this.chkAlertDownMute.DisableForeColor = System.Drawing.Color.Empty;
            this.chkAlertDownMute.Location = new System.Drawing.Point(76, 158);
            this.chkAlertDownMute.Name = "chkAlertDownMute";
            this.chkAlertDownMute.Size = new System.Drawing.Size(15, 14);
            this.chkAlertDownMute.TabIndex = 34;
            this.chkAlertDownMute.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertDownSound3
            // 
            this.radioButtonAlertDownSound3.AutoSize = true;
            this.radioButtonAlertDownSound3.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertDownSound3.Location = new System.Drawing.Point(290, 5);
            this.radioButtonAlertDownSound3.Name = "radioButtonAlertDownSound3";
            this.radioButtonAlertDownSound3.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAlertDownSound3.TabIndex = 41;
            this.radioButtonAlertDownSound3.TabStop = true;
            this.radioButtonAlertDownSound3.Text = "radioButtonAlertSound3";
            this.radioButtonAlertDownSound3.UseVisualStyleBackColor = true;
            // 
            // numAlertDownCtr
            // 
            this.numAlertDownCtr.Location = new System.Drawing.Point(144, 156);
            this.numAlertDownCtr.Name = "numAlertDownCtr";
            this.numAlertDownCtr.Size = new System.Drawing.Size(46, 20);
            this.numAlertDownCtr.TabIndex = 35;
            this.numAlertDownCtr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAlertDownCtr.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // radioButtonAlertDownSound2
            // 
            this.radioButtonAlertDownSound2.AutoSize = true;
            this.radioButtonAlertDownSound2.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertDownSound2.Location = new System.Drawing.Point(198, 5);
            this.radioButtonAlertDownSound2.Name = "radioButtonAlertDownSound2";
            this.radioButtonAlertDownSound2.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertDownSound2.TabIndex = 40;
            this.radioButtonAlertDownSound2.TabStop = true;
            this.radioButtonAlertDownSound2.Text = "radioButtonAlertSound2";
            this.radioButtonAlertDownSound2.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertDownStandard
            // 
            this.radioButtonAlertDownStandard.AutoSize = true;
            this.radioButtonAlertDownStandard.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertDownStandard.Location = new System.Drawing.Point(8, 5);
            this.radioButtonAlertDownStandard.Name = "radioButtonAlertDownStandard";
            this.radioButtonAlertDownStandard.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertDownStandard.TabIndex = 38;
            this.radioButtonAlertDownStandard.TabStop = true;
            this.radioButtonAlertDownStandard.Text = "radioButtonAlertStandard";
            this.radioButtonAlertDownStandard.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlertDownSound1
            // 
            this.radioButtonAlertDownSound1.AutoSize = true;
            this.radioButtonAlertDownSound1.DisableForeColor = System.Drawing.Color.Empty;
            this.radioButtonAlertDownSound1.Location = new System.Drawing.Point(102, 5);
            this.radioButtonAlertDownSound1.Name = "radioButtonAlertDownSound1";
            this.radioButtonAlertDownSound1.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAlertDownSound1.TabIndex = 39;
            this.radioButtonAlertDownSound1.TabStop = true;
            this.radioButtonAlertDownSound1.Text = "radioButtonAlertSound1";
            this.radioButtonAlertDownSound1.UseVisualStyleBackColor = true;
            // 
            // lblAlertDown_title
            // 
            this.lblAlertDown_title.AutoSize = true;
            this.lblAlertDown_title.Location = new System.Drawing.Point(6, 134);
            this.lblAlertDown_title.Name = "lblAlertDown_title";
            this.lblAlertDown_title.Size = new System.Drawing.Size(59, 13);
            this.lblAlertDown_title.TabIndex = 50;
            this.lblAlertDown_title.Text = "lblAlertDown_title";
            // 
            // lblAlertUp_title
            // 
            this.lblAlertUp_title.AutoSize = true;
            this.lblAlertUp_title.Location = new System.Drawing.Point(6, 28);
            this.lblAlertUp_title.Name = "lblAlertUp_title";
            this.lblAlertUp_title.Size = new System.Drawing.Size(45, 13);
            this.lblAlertUp_title.TabIndex = 51;
            this.lblAlertUp_title.Text = "lblAlertUp_title";
            // 
            // chkSetTurningPointAlertSound
            // 
            this.chkSetTurningPointAlertSound.AutoSize = true;
            this.chkSetTurningPointAlertSound.DisableForeColor = System.Drawing.Color.Empty;
            this.chkSetTurningPointAlertSound.Location = new System.Drawing.Point(9, 4);
            this.chkSetTurningPointAlertSound.Name = "chkSetTurningPointAlertSound";
            this.chkSetTurningPointAlertSound.Size = new System.Drawing.Size(210, 17);
            this.chkSetTurningPointAlertSound.TabIndex = 52;
            this.chkSetTurningPointAlertSound.Text = "chkSetTurningPointAlertSound";
            this.chkSetTurningPointAlertSound.UseVisualStyleBackColor = false;
            // 
            // HRSFX012000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(498, 486);
            this.Controls.Add(this.flowLayoutPanelContainer);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(514, 525);
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX012000";
            this.Text = "HRSFX012000";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HRSFX012000_FormClosed);
            this.Load += new System.EventHandler(this.HRSFX012000_Load);
            this.tabAlertSetting.ResumeLayout(false);
            this.tabAlertSound.ResumeLayout(false);
            this.tabTurningPointAlertSound.ResumeLayout(false);
            this.tabTurningPointAlertSound.PerformLayout();
            this.customGroupBoxDealt.ResumeLayout(false);
            this.customGroupBoxDealt.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnAlertDown_RadioGroup.ResumeLayout(false);
            this.pnAlertUp_RadioGroup.ResumeLayout(false);
            this.flowLayoutPanelContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
