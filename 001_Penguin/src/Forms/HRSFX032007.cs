/*
 * Lets the user create or edit one chart comment: an icon type, a font size, a colour and up to
 * 100 characters of text. The caller sets MODE, and ComSetObj when editing or when date and rate
 * values are needed, before the form loads, because the Load handler reads both to fill the
 * controls. On OK, saveComment builds a CommentSetting and passes it to CommentAlertSettingManager
 * to add or update it. The choice depends on MODE and on the comment list in
 * PenguinApplicationSetting. It then fires EventCentral and the static refeshCommentList event.
 * The key handlers cap the text length, with each line break counting as a single character.
 */
namespace Penguin.Forms
{
    using Penguin.AppCode;
    using Penguin.AppCode.Chart;
    using Penguin.AppCode.SettingTemplate;
    using Penguin.Controls;
    using Penguin.Dialogs;
    using Penguin.Languages;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using CustomComboBox = Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox;

    /// <summary>
    /// Comments の新規登録、更新を行うフォームクラスです。
    /// </summary>
    public class HRSFX032007 : MasterDialog
    {
        /// <summary>
        /// The comment max length
        /// </summary>
        private const int COMMENT_MAX_LENGTH = 100;

        private MasterForm _callerForm;

        /// <summary>
        /// デザイナー変数
        /// </summary>
        private IContainer components;
        private Label lblShowType;
        private Label lblFont;
        private Label lblComment;
        private Penguin.Controls.HRSFX070000.ColorPanel palColor;
        private ComboBox cboFontSize;
        private TextBox txtComment;
        private Penguin.Controls.Components.PCButton btnOK;
        private Penguin.Controls.Components.PCButton btnCancel;
        private CustomComboBox cboType;

        /// <summary>
        /// The m mode
        /// </summary>
        private string m_MODE = "NEW";

        /// <summary>
        /// 言語ファイルのResourceManager
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032007));

        /// <summary>
        /// The selected index font size
        /// </summary>
        private int selectedIndexFontSize = 5;

        /// <summary>
        /// The m COM set object
        /// </summary>
        private CommentSetting m_ComSetObj = new CommentSetting();
        /// <summary>
        /// Holds every input control except the two buttons; loadUI recolours its Label children
        /// and panel1_Paint draws its border.
        /// </summary>
        private Panel panel1;

        /// <summary>
        /// CommentUpdateHandleデリゲート
        /// </summary>
        public static event CommentUpdateHandle refeshCommentList;

        /// <summary>
        /// Gets or sets the caller form.
        /// </summary>
        /// <value>The caller form.</value>
        public MasterForm CallerForm
        {
            get
            {
                return _callerForm;
            }

            set
            {
                _callerForm = value;
            }
        }

        /// <summary>
        /// Form Mode
        /// NEW（新規登録）
        /// EDIT（更新）
        /// </summary>
        public string MODE
        {
            // Compared case-sensitively with "NEW" and "EDIT" in setInit and saveComment; any
            // other value fills no mode-specific fields and leaves the window title at its
            // designer default.
            get
            {
                return m_MODE;
            }

            set
            {
                m_MODE = value;
            }
        }

        /// <summary>
        /// ComboのSelectedIndex
        /// </summary>
        public int SelectedIndexFontSize
        {
            // Defaults to 5, which is "12pt" in the size list (7, 8, 9, 10.5, 11, 12 ...);
            // saveComment writes the chosen index back here so a caller can carry it into the next
            // new comment.
            get
            {
                return selectedIndexFontSize;
            }

            set
            {
                selectedIndexFontSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the COM set object.
        /// </summary>
        /// <value>The COM set object.</value>
        public CommentSetting ComSetObj
        {
            // In EDIT mode this is the comment being edited and is changed in place on save; in
            // NEW mode only its DateComment, RateValue and RateType are copied into the new
            // setting.
            get
            {
                return m_ComSetObj;
            }

            set
            {
                m_ComSetObj = value;
            }
        }

        /// <summary>
        /// コンストラクタ（新規作成）
        /// </summary>
        /// <param name="_parentForm">The _parent form.</param>
        public HRSFX032007(MasterForm _parentForm)
        {
            this.InitializeComponent();

            // The event is static, so each dialog constructed adds its own handler to one list
            // shared by every instance.
            refeshCommentList += new CommentUpdateHandle(HRSFX032007_refeshCommentList);

            this.SetTextStyle();

            this.CallerForm = _parentForm;
        }

        /// <summary>
        /// Sets the text style.
        /// </summary>
        private void SetTextStyle()
        {
            // txtComment is left out here because its font is rebuilt from the size combo in
            // cboFontSize_SelectedIndexChanged.
            Font usingFont = ThemeManager.GetInstance().Font;

            lblComment.Font = usingFont;
            lblFont.Font = usingFont;
            lblShowType.Font = usingFont;
            cboFontSize.Font = usingFont;
            cboType.Font = usingFont;
            btnCancel.Font = usingFont;
            btnOK.Font = usingFont;

            btnCancel.EnableFocus = true;
            btnOK.EnableFocus = true;
        }

        /// <summary>
        /// refeshCommentList イベントハンドラ
        /// </summary>
        private void HRSFX032007_refeshCommentList()
        {
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also has DialogResult.Cancel and is the form's CancelButton, so Escape
            // closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.saveComment();
        }

        /// <summary>
        /// ColorPanel クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void palColor_MouseClick(object sender, MouseEventArgs e)
        {
            // The panel's BackColor is what saveComment stores as FontColor, so this click makes
            // the preview colour match the colour that will be saved.
            this.txtComment.ForeColor = this.palColor.BackColor;
        }

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HRSFX032007_Load(object sender, EventArgs e)
        {
            // setInit runs first because it fills the combos and applies MODE and ComSetObj.
            // Setting cboFontSize.SelectedIndex there raises SelectedIndexChanged, which sets the
            // preview font before the theme and language texts are applied.
            this.setInit();
            this.loadUI();
            this.setupControlsEN();
        }

        /// <summary>
        /// 英語化対策
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();

            this.lblShowType.Text = this.rm.GetString("SHOWTYPE", this._culInfo);
            this.lblFont.Text = this.rm.GetString("FONT", this._culInfo);
            this.lblComment.Text = this.rm.GetString("COM", this._culInfo);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void setInit()
        {
            // The owner-drawn type combo gets a row height equal to the icon image height so each
            // icon fits in its row.
            this.cboType.ItemHeight = Properties.Resources.chart_icon_smile.Height;

            this.cboType.Items.Clear();

            // Items carry values 0 to 5 in insertion order, so a combo index equals the
            // CommentType value; setInit and saveComment both rely on this to convert directly
            // between index and type.
            ComboBoxItem cbo = new ComboBoxItem(this.rm.GetString("NONE", this._culInfo), 0);
            this.cboType.Items.Add(cbo);

            cbo = new ComboBoxItem(string.Empty, 1, Properties.Resources.chart_icon_smile);
            this.cboType.Items.Add(cbo);

            cbo = new ComboBoxItem(string.Empty, 2, Properties.Resources.chart_icon_cry);
            this.cboType.Items.Add(cbo);

            cbo = new ComboBoxItem(string.Empty, 3, Properties.Resources.chart_icon_heart);
            this.cboType.Items.Add(cbo);

            cbo = new ComboBoxItem(string.Empty, 4, Properties.Resources.chart_icon_star);
            this.cboType.Items.Add(cbo);

            cbo = new ComboBoxItem(string.Empty, 5, Properties.Resources.chart_icon_sun);
            this.cboType.Items.Add(cbo);

            if (this.MODE.Equals("NEW"))
            {
                // With the default index 5 the combo shows "12pt" and its change handler sets the
                // preview font to 12 points.
                this.cboFontSize.SelectedIndex = this.SelectedIndexFontSize;

                this.cboType.SelectedIndex = 0;
                this.Text = this.rm.GetString("NEWCOM", this._culInfo);
            }
            else if (this.MODE.Equals("EDIT"))
            {
                this.cboType.SelectedIndex = this.ComSetObj.CommentType;

                // The stored size is turned back into item text to select the matching entry, for
                // example 10.5f gives "10.5pt" and 12f gives "12pt".
                this.cboFontSize.SelectedItem = this.ComSetObj.FontSize.ToString("##.#") + "pt";
                this.palColor.SelectedColor = this.ComSetObj.FontColor;

                this.txtComment.Text = this.ComSetObj.CommentText;
                this.txtComment.ForeColor = this.palColor.BackColor;
                this.Text = this.rm.GetString("EDITCOM", this._culInfo);
            }

            this.cboType.Focus();
        }

        /// <summary>
        /// Applies the language.
        /// </summary>
        private void applyLanguage()
        {
            this.Text = string.Empty;
            this.lblShowType.Text = string.Empty;
            this.lblFont.Text = string.Empty;
            this.lblComment.Text = string.Empty;
            this.btnOK.Text = string.Empty;
            this.btnCancel.Text = string.Empty;
        }

        /// <summary>
        /// Comment Save Method
        /// 注釈保存処理
        /// </summary>
        private void saveComment()
        {
            try
            {
                var csSetBL = new CommentAlertSettingManager();

                CommentSetting csSet = new CommentSetting();
                // IDComment is always set to 1 for the setting built here, whatever the mode.
                csSet.IDComment = 1;
                csSet.DateComment = this.ComSetObj.DateComment;
                csSet.RateValue = this.ComSetObj.RateValue;
                csSet.CommentText = this.txtComment.Text;

                // Empty text is replaced by a single space only in this new setting; the EDIT path
                // below copies txtComment.Text as it is.
                if (string.IsNullOrEmpty(csSet.CommentText))
                {
                    csSet.CommentText = " ";
                }

                csSet.CommentType = this.cboType.SelectedIndex;
                csSet.FontColor = this.palColor.BackColor;
                // Strips the unit and parses the number, for example "10.5pt" becomes 10.5f;
                // float.Parse uses the current culture.
                csSet.FontSize = float.Parse(this.cboFontSize.SelectedItem.ToString().Replace("pt", string.Empty));
                csSet.RateType = this.ComSetObj.RateType;

                // If the settings list is null, neither add nor update is called. If it is empty,
                // the comment is always added, even in EDIT mode. Only a non-empty list lets MODE
                // choose between add and update.
                if (PenguinApplicationSetting.Instance().Chart.CommentSettings != null)
                {
                    if (PenguinApplicationSetting.Instance().Chart.CommentSettings.Count > 0)
                    {
                        var commentSettings = PenguinApplicationSetting.Instance().Chart.CommentSettings;

                        if (this.MODE.Equals("NEW"))
                        {
                            csSetBL.AddComment(csSet);
                        }
                        else if (this.MODE.Equals("EDIT"))
                        {
                            // The edited object keeps its date, rate and ID; only text, type,
                            // colour and size are replaced before UpdateComment.
                            this.ComSetObj.CommentText = this.txtComment.Text;
                            this.ComSetObj.CommentType = this.cboType.SelectedIndex;
                            this.ComSetObj.FontColor = this.palColor.BackColor;
                            this.ComSetObj.FontSize = float.Parse(this.cboFontSize.SelectedItem.ToString().Replace("pt", string.Empty));

                            csSetBL.UpdateComment(this.ComSetObj);
                        }
                    }
                    else
                    {
                        csSetBL.AddComment(csSet);
                    }
                }

                // Remembered in SelectedIndexFontSize so the caller can preset the next new dialog
                // with the same size.
                this.selectedIndexFontSize = this.cboFontSize.SelectedIndex;

                // Setting DialogResult closes the modal dialog after this handler returns. Both
                // notifications below pass ComSetObj rather than the csSet built above.
                this.DialogResult = DialogResult.OK;
                //Fire
                EventCentral.GetInstance().FireEvent(this.ComSetObj, new MouseEventArgs(MouseButtons.Left, -1, 0, 0, 0));
                refeshCommentList.Invoke();
            }
            catch (Exception exe)
            {
                CommonUtility.WriteLog(exe.StackTrace, ThemeStore.GetInstance().LogFilePath);
                // An exception thrown before DialogResult is set leaves the dialog open after the
                // error message with code E001 is shown.
                CommonUtility.ShowErrorCodeMessage(this._culInfo, this.Name, "E001", this);
            }
        }

        /// <summary>
        /// Sets up UI
        /// </summary>
        private void loadUI()
        {
            this.btnOK.Text = this.rm.GetString("KAKUTEI", this._culInfo);
            this.btnCancel.Text = this.rm.GetString("CANCEL", this._culInfo);
            Color backColor = ThemeManager.GetInstance().BackColor;

            this.BackColor = backColor;

            Color tabBackColor = System.Drawing.ColorTranslator.FromHtml("#E2ECF2");

            // Only controls whose exact runtime type is Label are recoloured; subclasses of Label
            // and other controls keep their colours.
            for (int i = 0; i < this.panel1.Controls.Count; i++)
            {
                Control tabControl = this.panel1.Controls[i];
                if (tabControl.GetType().Equals(typeof(Label)))
                {
                    tabControl.ForeColor = ThemeManager.GetInstance().LabelForeColor;
                }
            }
        }

        /// <summary>
        /// cboFontSize_SelectedIndexChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            float size = float.Parse(this.cboFontSize.SelectedItem.ToString().Replace("pt", string.Empty));
            // Rebuilds the preview font from the theme font family at the chosen size, so the text
            // box shows the size the comment will use.
            this.txtComment.Font = new Font(ThemeManager.GetInstance().Font.Name, size);
        }

        /// <summary>
        /// The txt comment enter.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void txtComment_Enter(object sender, EventArgs e)
        {
            // In a multiline TextBox that does not accept Return, Enter would press the form's
            // AcceptButton. Clearing it while the box has focus makes Enter insert a line break
            // instead of saving.
            this.AcceptButton = null;

            // Places the caret after the existing text instead of selecting it all on entry.
            this.txtComment.SelectionStart = this.txtComment.Text.Length;
        }

        /// <summary>
        /// The txt comment leave.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void txtComment_Leave(object sender, EventArgs e)
        {
            // Restores btnOK as the Enter-key button once focus leaves the comment box.
            this.AcceptButton = this.btnOK;
        }

        /// <summary>
        /// Handles the Paint event of the panel1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rc = panel1.ClientRectangle;
            // DrawRectangle draws to x+Width and y+Height, so the size is reduced by one to keep
            // the right and bottom edges inside the client area.
            rc.Width = rc.Width - 1;
            rc.Height = rc.Height - 1;
            //using Pen class, draw a border on panel
            e.Graphics.DrawRectangle(new Pen(ThemeManager.GetInstance().ForeColors, 1), rc);
        }

        /// <summary>
        /// 1. comment text must be (0 ~ 100) charactors.
        /// 2. comment text just allows to input these characters : digit,alphbet and symbols
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A line break is two characters, "\r\n", but the limit grows by one per break, so
            // each break counts as one character. Example: with 3 breaks and 97 other characters
            // the length is 103 and the limit is 103, so further printable keys are refused.
            if (this.txtComment.Text.Length >= (COMMENT_MAX_LENGTH + Regex.Matches(this.txtComment.Text, "\r\n").Count))
            {
                // Only printable keys, Enter, Tab and space are blocked; Backspace and other
                // control characters still reach the box so the text can be shortened.
                if (char.IsSymbol(e.KeyChar) ||
                    char.IsLetterOrDigit(e.KeyChar) ||
                    char.IsPunctuation(e.KeyChar) ||
                    e.KeyChar.Equals('\r') ||
                    e.KeyChar.Equals('\t') ||
                    e.KeyChar.Equals(' '))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the txtComment control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtComment_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A is handled here because a multiline TextBox does not select all text on that
            // shortcut by itself.
            if (e.Control && e.KeyCode == Keys.A)
            {
                // Select the entire textbox
                this.txtComment.SelectAll();
            }
            else if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                try
                {
                    // Only text data on the clipboard is checked; if there is none, the paste key
                    // passes on to the text box unchanged.
                    if (Clipboard.GetData(DataFormats.Text) != null)
                    {
                        string stText = Clipboard.GetData(DataFormats.Text).ToString();
                        // Uses the same limit as KeyPress, but line breaks inside the clipboard
                        // text count as two characters each, since only breaks already in the box
                        // raise the limit.
                        if (this.txtComment.Text.Length + stText.Length > (COMMENT_MAX_LENGTH + Regex.Matches(this.txtComment.Text, "\r\n").Count))
                        {
                            e.Handled = true;
                            this.txtComment.SelectionLength = 0;
                            // SuppressKeyPress stops the key from reaching the text box, so the
                            // paste does not happen.
                            e.SuppressKeyPress = true;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases components created by the designer before the base form frees its own
            // resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblShowType = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.cboFontSize = new System.Windows.Forms.ComboBox();
            this.palColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.cboType = new CustomComboBox();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.btnOK = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblShowType
            // 
            this.lblShowType.AutoSize = true;
            this.lblShowType.Location = new System.Drawing.Point(4, 9);
            this.lblShowType.Name = "lblShowType";
            this.lblShowType.Size = new System.Drawing.Size(43, 12);
            this.lblShowType.TabIndex = 0;
            this.lblShowType.Text = "種類：";
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(4, 34);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(55, 12);
            this.lblFont.TabIndex = 1;
            this.lblFont.Text = "フォント：";
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(4, 57);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(137, 12);
            this.lblComment.TabIndex = 2;
            this.lblComment.Text = "注釈(最大100文字)：";
            // 
            // cboFontSize
            // 
            this.cboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontSize.FormattingEnabled = true;
            this.cboFontSize.Items.AddRange(new object[] {
            "7pt",
            "8pt",
            "9pt",
            "10.5pt",
            "11pt",
            "12pt",
            "13pt",
            "14pt",
            "16pt"});
            this.cboFontSize.Location = new System.Drawing.Point(67, 32);
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Size = new System.Drawing.Size(92, 20);
            this.cboFontSize.TabIndex = 2;
            this.cboFontSize.SelectedIndexChanged += new EventHandler(this.cboFontSize_SelectedIndexChanged);
            // 
            // palColor
            // 
            this.palColor.BackColor = System.Drawing.Color.Black;
            this.palColor.BorderColor = System.Drawing.Color.Black;
            this.palColor.IsFullOpen = true;
            this.palColor.Location = new System.Drawing.Point(162, 32);
            this.palColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.palColor.Name = "palColor";
            this.palColor.PreventUpdate = false;
            this.palColor.SelectedColor = System.Drawing.Color.Black;
            this.palColor.Size = new System.Drawing.Size(20, 20);
            this.palColor.TabIndex = 5;
            this.palColor.MouseClick += new MouseEventHandler(this.palColor_MouseClick);
            // 
            // cboType
            // 
            this.cboType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboType.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboType.FormattingEnabled = true;
            this.cboType.IntegralHeight = false;
            this.cboType.Location = new System.Drawing.Point(67, 6);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(121, 24);
            this.cboType.TabIndex = 1;
            // 
            // txtComment
            // 
            this.txtComment.AcceptsTab = true;
            this.txtComment.Location = new System.Drawing.Point(6, 72);
            this.txtComment.MaxLength = COMMENT_MAX_LENGTH;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(260, 82);
            this.txtComment.TabIndex = 3;
            this.txtComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComment_KeyDown);
            this.txtComment.Leave += new System.EventHandler(this.txtComment_Leave);
            this.txtComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComment_KeyPress);
            this.txtComment.Enter += new System.EventHandler(this.txtComment_Enter);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Location = new System.Drawing.Point(65, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.ReadOnly = false;
            this.btnOK.Size = new System.Drawing.Size(75, 21);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(146, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.palColor);
            this.panel1.Controls.Add(this.lblShowType);
            this.panel1.Controls.Add(this.cboType);
            this.panel1.Controls.Add(this.lblFont);
            this.panel1.Controls.Add(this.lblComment);
            this.panel1.Controls.Add(this.txtComment);
            this.panel1.Controls.Add(this.cboFontSize);
            this.panel1.Location = new System.Drawing.Point(8, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 163);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // HRSFX032007
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 194);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(298, 222);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX032007";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注釈入力";
            this.Load += new EventHandler(this.HRSFX032007_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
