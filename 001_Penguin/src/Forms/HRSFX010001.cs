/*
 * A modal WinForms dialog edits seven trading settings carried in a PackageChangeParas instance.
 * The constructor copies the instance's strings into the text boxes inside seven numeric up-down
 * controls. It then wires TextChanged handlers that check each edit against one regular expression
 * and roll back any rejected edit. Each up-down's KeyDown handler records the caret position
 * first, so a rollback can put the caret back where it was. On confirm, by button or Enter key,
 * the values are written back into the same PackageChangeParas object and DialogResult is set.
 */
using Penguin.Dialogs;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.AppCode;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

using Penguin.Languages;

namespace Penguin.Forms
{
    /// <summary>
    /// Plain holder for the seven settings, all kept as strings; the dialog reads every field when
    /// it opens and overwrites every field when the user confirms.
    /// </summary>
    public class PackageChangeParas
    {
        public string LotNumber ;       //스탄다드랏수량
        public string AllowedSlip ;    //허용슬립
        public string AcceptSpread;     //평균스프레드거절
        public string Limit;          //한도주문마진
        public string StopLoss ;     // 스탑로스마진
        public string CloseLimit ;     //종가한도주문마진
        public string CloseStopLoss;       //종가스탑로스마진

        // 생성자 초기화
        public PackageChangeParas()
        {
        }
    }

    public class HRSFX010001:Penguin.Dialogs.MasterDialog
    {
        /// <summary>
        /// The caller's object, held by reference, so the values written on confirm are visible to
        /// whoever passed it in; a null argument throws when the constructor first reads a field
        /// from it.
        /// </summary>
        PackageChangeParas m_Paras = null;
        // 변수 선언.
        private TextBox      txtLotNumber, txtAllowedSlip, txtAcceptSpread, txtLimit, txtStopLoss, txtCloseLimit, txtCloseStopLoss;

        private System.ComponentModel.IContainer components = null;
        private Penguin.Controls.CustomGroupBox panelMain;
        private Penguin.Controls.Components.PCNumericUpDown nudCloseStopLossMargin;
        private Penguin.Controls.Components.PCNumericUpDown nudCloseLimitMargin;
        private Penguin.Controls.Components.PCNumericUpDown nudStopLossMargin;
        private Penguin.Controls.Components.PCNumericUpDown nudLimit;
        private Penguin.Controls.Components.PCNumericUpDown nudAllowedSlip;
        private Penguin.Controls.Components.PCNumericUpDown nudStandLotNumber;
        private System.Windows.Forms.Label lblCloseLimitMargin;
        private System.Windows.Forms.Label lblCloseStopLossMargin;
        private System.Windows.Forms.Label lblStopLossMargin;
        private System.Windows.Forms.Label lblLimitMargin;
        private System.Windows.Forms.Label lblAllowedSlip;
        private System.Windows.Forms.Label lblStandLotNumber;
        private Penguin.Controls.Components.PCButton btnPackageChange;
        private Penguin.Controls.Components.PCButton btnCancel;
        private Penguin.Controls.Components.PCNumericUpDown nudAcceptSpread;
        private System.Windows.Forms.Label lblAcceptSpread;

        public HRSFX010001(PackageChangeParas paras)
        {
            this.m_Paras = paras;
            // (9).ToString() yields "9", so the class is [0-9]: a run of digits with an optional
            // dot and more digits. The lookaheads reject a leading dot or comma and a trailing
            // dot, so "12" and "12.5" match while ".5", "12.", "1,000" and the empty string do
            // not.
            strExpression = "^(?!(\\.|\\,))(?!.*\\.$)(\\d+|\\d+(\\.[0-"+(9).ToString()+"]*)?)$";
            
            // Order matters: controls must exist before theming and localisation touch them, and
            // setupControlsEN replaces the designer's placeholder texts.
            InitializeComponent();
            
            SetThemes();     
            setupControlsEN();

            // The cast assumes the second child of each up-down control is its TextBox; validation
            // works on that inner box rather than on the up-down control itself.
            txtLotNumber = (TextBox)nudStandLotNumber.Controls[1];
            txtAllowedSlip = (TextBox)nudAllowedSlip.Controls[1];
            txtAcceptSpread = (TextBox)nudAcceptSpread.Controls[1];
            txtLimit = (TextBox)nudLimit.Controls[1];
            txtStopLoss = (TextBox)nudStopLossMargin.Controls[1];
            txtCloseLimit = (TextBox)nudCloseLimitMargin.Controls[1];
            txtCloseStopLoss = (TextBox)nudCloseStopLossMargin.Controls[1];


            //강제로 선입력내용을 보여준다.
            strTempLotNumber = txtLotNumber.Text = m_Paras.LotNumber;
            // Each strTemp field is seeded with the starting text and becomes the fallback for a
            // rejected edit; because the handlers are attached only afterwards, these starting
            // values are never checked against the pattern.
            strTempAllowedSlip = txtAllowedSlip.Text = m_Paras.AllowedSlip ;
            strTempAcceptSpread = txtAcceptSpread.Text = m_Paras.AcceptSpread;
            strTempLimit = txtLimit.Text = m_Paras.Limit;
            strTempStopLoss = txtStopLoss.Text = m_Paras.StopLoss;
            strTempCloseLimit = txtCloseLimit.Text = m_Paras.CloseLimit;
            strTempCloseStopLoss = txtCloseStopLoss.Text = m_Paras.CloseStopLoss;


            // event
            txtLotNumber.TextChanged += new EventHandler(txtLotNumber_TextChanged);
            txtAllowedSlip.TextChanged += new EventHandler(txtAllowedSlip_TextChanged);
            txtAcceptSpread.TextChanged += new EventHandler(txtAcceptSpread_TextChanged);
            txtLimit.TextChanged += new EventHandler(txtLimit_TextChanged);
            txtStopLoss.TextChanged += new EventHandler(txtStopLoss_TextChanged);
            txtCloseLimit.TextChanged += new EventHandler(txtCloseLimit_TextChanged);
            txtCloseStopLoss.TextChanged += new EventHandler(txtCloseStopLoss_TextChanged);

            //최대값을 9자리까지로 고정시켜준다.
            nudStandLotNumber.Maximum = new decimal(999999999);
            nudAllowedSlip.Maximum = new decimal(999999999);
            nudAcceptSpread.Maximum = new decimal(999999999);
            nudLimit.Maximum = new decimal(999999999);
            nudStopLossMargin.Maximum = new decimal(999999999);
            nudCloseLimitMargin.Maximum = new decimal(999999999);
            nudCloseStopLossMargin.Maximum = new decimal(999999999);

            // Set after InitializeComponent, so it replaces the designer's CenterScreen.
            this.StartPosition = FormStartPosition.CenterParent;     

            //버튼에 EnterKey넣어주기
            btnCancel.EnableFocus = true;
            btnPackageChange.EnableFocus = true;
        }

        /// <summary>
        /// Last accepted text of each box; each TextChanged handler restores its own field on a
        /// rejected edit and updates it on an accepted one.
        /// </summary>
        private string strTempLotNumber;
        private string strTempAllowedSlip;
        private string strTempAcceptSpread;
        private string strTempLimit;
        private string strTempStopLoss;
        private string strTempCloseLimit;
        private string strTempCloseStopLoss;

        string strExpression;
        /// <summary>
        /// Shared by all seven boxes; it holds the caret position of whichever box last received a
        /// KeyDown, and that happens just before that box's TextChanged.
        /// </summary>
        int startIndex;

        // 돈을 넣는 TextBox안에 값들에 대한 event처리
        private void txtCloseLimit_TextChanged(object sender, EventArgs e)
        {
            // Flow shared by all seven text handlers. If "150" is accepted and "x" is typed with
            // the caret at 3, the text "150x" fails the pattern, so the text goes back to "150"
            // and the caret goes back to 3.
            string val = ((TextBox)sender).Text;
            if (val != null)
            {
                // Restoring Text below raises TextChanged again, and that nested call stops here
                // because the text now equals strTempCloseLimit. This also skips matching the same
                // text twice.
                if (val != strTempCloseLimit)
                {
                    // A rejected edit is undone as a whole, so clearing a box leaves its previous
                    // value in place, because the empty string does not match.
                    Regex regex = new Regex(strExpression);
                    if (!regex.IsMatch(val))
                    {
                        ((TextBox)sender).Text = strTempCloseLimit;
                        ((TextBox)sender).SelectionStart = startIndex;
                    }
                    else
                    {
                        // Only text that matches becomes the new rollback point.
                        strTempCloseLimit = val;
                    }
                }
            }
        }

        /// <summary>
        /// Same check-and-rollback flow as txtCloseLimit_TextChanged, keyed on
        /// strTempCloseStopLoss.
        /// </summary>
        private void txtCloseStopLoss_TextChanged(object sender, EventArgs e)
        {
            string val = ((TextBox)sender).Text;
            if (val != null)
            {
                if (val != strTempCloseStopLoss)
                {
                    Regex regex = new Regex(strExpression);
                    if (!regex.IsMatch(val))
                    {
                        ((TextBox)sender).Text = strTempCloseStopLoss;
                        ((TextBox)sender).SelectionStart = startIndex;
                    }
                    else
                    {
                        strTempCloseStopLoss = val;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as txtCloseLimit_TextChanged, keyed on strTempStopLoss.
        /// </summary>
        private void txtStopLoss_TextChanged(object sender, EventArgs e)
        {
            string val = ((TextBox)sender).Text;
            if (val != null)
            {
                if (val != strTempStopLoss)
                {
                    Regex regex = new Regex(strExpression);
                    if (!regex.IsMatch(val))
                    {
                        ((TextBox)sender).Text = strTempStopLoss;
                        ((TextBox)sender).SelectionStart = startIndex;
                    }
                    else
                    {
                        strTempStopLoss = val;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as txtCloseLimit_TextChanged, keyed on strTempLimit.
        /// </summary>
        private void txtLimit_TextChanged(object sender, EventArgs e)
        {
            string val = ((TextBox)sender).Text;
            if (val != null)
            {
                if (val != strTempLimit)
                {
                    Regex regex = new Regex(strExpression);
                    if (!regex.IsMatch(val))
                    {
                        ((TextBox)sender).Text = strTempLimit;
                        ((TextBox)sender).SelectionStart = startIndex;
                    }
                    else
                    {
                        strTempLimit = val;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as txtCloseLimit_TextChanged, keyed on strTempLotNumber.
        /// </summary>
        private void txtLotNumber_TextChanged(object sender, EventArgs e)
        {
            string val = ((TextBox)sender).Text;
            if (val != null)
            {
                if (val != strTempLotNumber)
                {
                    Regex regex = new Regex(strExpression);
                    if (!regex.IsMatch(val))
                    {
                        ((TextBox)sender).Text = strTempLotNumber;
                        ((TextBox)sender).SelectionStart = startIndex;
                    }
                    else
                    {
                        strTempLotNumber = val;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as txtCloseLimit_TextChanged, keyed on strTempAllowedSlip.
        /// </summary>
        private void txtAllowedSlip_TextChanged(object sender, EventArgs e)
        {
            string val = ((TextBox)sender).Text;
            if (val != null)
            {
                if (val != strTempAllowedSlip)
                {
                    Regex regex = new Regex(strExpression);
                    if (!regex.IsMatch(val))
                    {
                        ((TextBox)sender).Text = strTempAllowedSlip;
                        ((TextBox)sender).SelectionStart = startIndex;
                    }
                    else
                    {
                        strTempAllowedSlip = val;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as txtCloseLimit_TextChanged, keyed on strTempAcceptSpread.
        /// </summary>
        private void txtAcceptSpread_TextChanged(object sender, EventArgs e)
        {
            string val = ((TextBox)sender).Text;
            if (val != null)
            {
                if (val != strTempAcceptSpread)
                {
                    Regex regex = new Regex(strExpression);
                    if (!regex.IsMatch(val))
                    {
                        ((TextBox)sender).Text = strTempAcceptSpread;
                        ((TextBox)sender).SelectionStart = startIndex;
                    }
                    else
                    {
                        strTempAcceptSpread = val;
                    }
                }
            }
        }

        // Background color selection
        private void SetThemes()
        {
            // Colours come from the ThemeManager singleton and override the colours set in
            // InitializeComponent, because this runs afterwards.
            this.BackColor = ThemeManager.GetInstance().BackgroundColor;
            this.panelMain.BackColor = ThemeManager.GetInstance().BackgroundColor;

            // Setting color of Label
            this.lblCloseLimitMargin.ForeColor = ThemeManager.GetInstance().LabelForeColor;
            this.lblCloseStopLossMargin.ForeColor = ThemeManager.GetInstance().LabelForeColor;
            this.lblStopLossMargin.ForeColor = ThemeManager.GetInstance().LabelForeColor;
            this.lblLimitMargin.ForeColor = ThemeManager.GetInstance().LabelForeColor;
            this.lblAllowedSlip.ForeColor = ThemeManager.GetInstance().LabelForeColor;
            this.lblAcceptSpread.ForeColor = ThemeManager.GetInstance().LabelForeColor;
            this.lblStandLotNumber.ForeColor = ThemeManager.GetInstance().LabelForeColor;

            // Replaces the black border assigned in InitializeComponent.
            this.panelMain.BorderColor = ThemeManager.GetInstance().BorderColor;
        }

        /// <summary>
        /// Called explicitly from the constructor after InitializeComponent, so these resource
        /// strings replace the English defaults set there.
        /// </summary>
        protected override void setupControlsEN()
        {
            // Strings are looked up in the resource set of the OrderSetting type, using the
            // culture held in _culInfo.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(OrderSetting));

            this.Text = rm.GetString("memName004", _culInfo);

            // 허용슬립
            lblAllowedSlip.Text = rm.GetString("memName008", _culInfo);
            // 평균스프레드 거절
            lblAcceptSpread.Text = rm.GetString("memName043", _culInfo);
            // 스탠다드랏수량
            lblStandLotNumber.Text = rm.GetString("memName015", _culInfo);
            // 한도주문마진
            lblLimitMargin.Text = rm.GetString("memName025", _culInfo);
            // 스탑로스마진
            lblStopLossMargin.Text = rm.GetString("memName027", _culInfo);
            // 종가한도주문마진
            lblCloseLimitMargin.Text = rm.GetString("memName031", _culInfo);
            // 종가스탑로스마진
            lblCloseStopLossMargin.Text = rm.GetString("memName033", _culInfo);
            //Package변경
            btnPackageChange.Text = rm.GetString("memName035", _culInfo);
            // 확인
            btnCancel.Text = rm.GetString("memName040", _culInfo);

            // 폰트설정
            btnCancel.Font = ThemeManager.GetInstance().DefaultFont;
            btnPackageChange.Font = ThemeManager.GetInstance().DefaultFont;
            lblAllowedSlip.Font = ThemeManager.GetInstance().DefaultFont;
            lblAcceptSpread.Font = ThemeManager.GetInstance().DefaultFont;
            lblStandLotNumber.Font = ThemeManager.GetInstance().DefaultFont;
            lblLimitMargin.Font = ThemeManager.GetInstance().DefaultFont;
            lblStopLossMargin.Font = ThemeManager.GetInstance().DefaultFont;
            lblCloseLimitMargin.Font = ThemeManager.GetInstance().DefaultFont;
            lblCloseStopLossMargin.Font = ThemeManager.GetInstance().DefaultFont;
            nudAllowedSlip.Font = ThemeManager.GetInstance().DefaultFont;
            nudCloseLimitMargin.Font = ThemeManager.GetInstance().DefaultFont;
            nudCloseStopLossMargin.Font = ThemeManager.GetInstance().DefaultFont;
            nudLimit.Font = ThemeManager.GetInstance().DefaultFont;
            nudStopLossMargin.Font = ThemeManager.GetInstance().DefaultFont;
            nudStandLotNumber.Font = ThemeManager.GetInstance().DefaultFont;
        }


        // Confirmation 버튼 눌렀을때 처리
        private void btnPackageChange_Click(object sender, EventArgs e)
        {

            // Values are taken as raw box text, the same text the pattern has already accepted.
            m_Paras.LotNumber = txtLotNumber.Text ;
            m_Paras.AllowedSlip = txtAllowedSlip.Text;
            // AcceptSpread is the only value that is trimmed on this path.
            m_Paras.AcceptSpread = txtAcceptSpread.Text.Trim();
            m_Paras.Limit = txtLimit.Text;
            m_Paras.StopLoss = txtStopLoss.Text;
            m_Paras.CloseLimit = txtCloseLimit.Text ;
            m_Paras.CloseStopLoss = txtCloseStopLoss.Text;
            
            // On a modal dialog this closes the form with OK; the designer also gives this button
            // DialogResult.OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes a modal dialog with Cancel and leaves m_Paras unchanged.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is true, so this runs for keys pressed in any child control before that
        /// control handles them.
        /// </summary>
        private void HRSFX010001_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This path writes each control's Value formatted by decimal.ToString(), not the
                // box text as the confirm button does, so what is stored comes from the up-down's
                // own value.
                m_Paras.LotNumber = nudStandLotNumber.Value.ToString();
                m_Paras.AllowedSlip = nudAllowedSlip.Value.ToString();
                m_Paras.Limit = nudLimit.Value.ToString();
                m_Paras.StopLoss = nudStopLossMargin.Value.ToString();
                m_Paras.CloseLimit = nudCloseLimitMargin.Value.ToString();
                m_Paras.CloseStopLoss = nudCloseStopLossMargin.Value.ToString();
                m_Paras.AcceptSpread = nudAcceptSpread.Value.ToString();

                // Enter confirms the dialog the same way as the confirm button, from whichever
                // control has focus.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            if(e.KeyCode == Keys.Escape)
            {
                // Escape closes the dialog as Cancel, and m_Paras is left as it was.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        #region NumericUpdown의 kewhDown에 대한 커서의 위치 얻기
        /// <summary>
        /// KeyDown fires before the key changes the text, so the position saved here is the caret
        /// before the edit, which the TextChanged handler restores on rollback.
        /// </summary>
        private void nudStandLotNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // TextBox 컨트롤안에서 현재 커서 포지션을 정수로 나타냅니다.
            startIndex = txtLotNumber.SelectionStart;
        }
        private void nudAllowedSlip_KeyDown(object sender, KeyEventArgs e)
        {
            // TextBox 컨트롤안에서 현재 커서 포지션을 정수로 나타냅니다.
            startIndex = txtAllowedSlip.SelectionStart;
        }
        private void nudLimit_KeyDown(object sender, KeyEventArgs e)
        {
            // TextBox 컨트롤안에서 현재 커서 포지션을 정수로 나타냅니다.
            startIndex = txtLimit.SelectionStart;
        }
        private void nudStopLossMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // TextBox 컨트롤안에서 현재 커서 포지션을 정수로 나타냅니다.
            startIndex = txtStopLoss.SelectionStart;
        }
        private void nudCloseLimitMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // TextBox 컨트롤안에서 현재 커서 포지션을 정수로 나타냅니다.
            startIndex = txtCloseLimit.SelectionStart;
        }
        private void nudCloseStopLossMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // TextBox 컨트롤안에서 현재 커서 포지션을 정수로 나타냅니다.
            startIndex = txtCloseStopLoss.SelectionStart;
        }
        private void nudAcceptSpread_KeyDown(object sender, KeyEventArgs e)
        {
            // TextBox 컨트롤안에서 현재 커서 포지션을 정수로 나타냅니다.
            startIndex = txtAcceptSpread.SelectionStart;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only components owned through the container are disposed here; the child controls
            // are released by base.Dispose through the form's control tree.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: seven label and up-down pairs inside panelMain, plus the two buttons.
        /// Layout stays suspended until every control is added. Each up-down's KeyDown handler is
        /// wired here, so the caret is tracked from the start. Colours, texts, fonts, Maximum and
        /// StartPosition set here are later overridden by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new Penguin.Controls.CustomGroupBox();
            this.nudAcceptSpread = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblAcceptSpread = new System.Windows.Forms.Label();
            this.nudCloseStopLossMargin = new Penguin.Controls.Components.PCNumericUpDown();
            this.nudCloseLimitMargin = new Penguin.Controls.Components.PCNumericUpDown();
            this.nudStopLossMargin = new Penguin.Controls.Components.PCNumericUpDown();
            this.nudLimit = new Penguin.Controls.Components.PCNumericUpDown();
            this.nudAllowedSlip = new Penguin.Controls.Components.PCNumericUpDown();
            this.nudStandLotNumber = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblCloseLimitMargin = new System.Windows.Forms.Label();
            this.lblCloseStopLossMargin = new System.Windows.Forms.Label();
            this.lblStopLossMargin = new System.Windows.Forms.Label();
            this.lblLimitMargin = new System.Windows.Forms.Label();
            this.lblAllowedSlip = new System.Windows.Forms.Label();
            this.lblStandLotNumber = new System.Windows.Forms.Label();
            this.btnPackageChange = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BorderColor = System.Drawing.Color.Black;
            this.panelMain.BorderSize = 1;
            this.panelMain.Controls.Add(this.nudAcceptSpread);
            this.panelMain.Controls.Add(this.lblAcceptSpread);
            this.panelMain.Controls.Add(this.nudCloseStopLossMargin);
            this.panelMain.Controls.Add(this.nudCloseLimitMargin);
            this.panelMain.Controls.Add(this.nudStopLossMargin);
            this.panelMain.Controls.Add(this.nudLimit);
            this.panelMain.Controls.Add(this.nudAllowedSlip);
            this.panelMain.Controls.Add(this.nudStandLotNumber);
            this.panelMain.Controls.Add(this.lblCloseLimitMargin);
            this.panelMain.Controls.Add(this.lblCloseStopLossMargin);
            this.panelMain.Controls.Add(this.lblStopLossMargin);
            this.panelMain.Controls.Add(this.lblLimitMargin);
            this.panelMain.Controls.Add(this.lblAllowedSlip);
            this.panelMain.Controls.Add(this.lblStandLotNumber);
            this.panelMain.Location = new System.Drawing.Point(8, 5);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(213, 192);
            this.panelMain.TabIndex = 14;
            this.panelMain.TextColor = System.Drawing.Color.Black;
            // 
            // nudAcceptSpread
            // 
            this.nudAcceptSpread.DecimalPlaceFormat = 0;
            this.nudAcceptSpread.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAcceptSpread.Location = new System.Drawing.Point(97, 59);
            this.nudAcceptSpread.Name = "nudAcceptSpread";
            this.nudAcceptSpread.NeedToResetValueWhenTextEmpty = true;
            this.nudAcceptSpread.Size = new System.Drawing.Size(100, 19);
            this.nudAcceptSpread.TabIndex = 37;
            this.nudAcceptSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAcceptSpread.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudAcceptSpread.Minimum = decimal.One;
            this.nudAcceptSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudAcceptSpread_KeyDown);
            // 
            // lblAcceptSpread
            // 
            this.lblAcceptSpread.AutoSize = true;
            this.lblAcceptSpread.Location = new System.Drawing.Point(9, 60);
            this.lblAcceptSpread.Name = "lblAcceptSpread";
            this.lblAcceptSpread.Size = new System.Drawing.Size(85, 13);
            this.lblAcceptSpread.TabIndex = 36;
            this.lblAcceptSpread.Text = "Accept Spread";
            // 
            // nudCloseStopLossMargin
            // 
            this.nudCloseStopLossMargin.DecimalPlaceFormat = 0;
            this.nudCloseStopLossMargin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudCloseStopLossMargin.Location = new System.Drawing.Point(97, 165);
            this.nudCloseStopLossMargin.Name = "nudCloseStopLossMargin";
            this.nudCloseStopLossMargin.NeedToResetValueWhenTextEmpty = true;
            this.nudCloseStopLossMargin.Size = new System.Drawing.Size(100, 19);
            this.nudCloseStopLossMargin.TabIndex = 35;
            this.nudCloseStopLossMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCloseStopLossMargin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudCloseStopLossMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCloseStopLossMargin_KeyDown);
            // 
            // nudCloseLimitMargin
            // 
            this.nudCloseLimitMargin.DecimalPlaceFormat = 0;
            this.nudCloseLimitMargin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudCloseLimitMargin.Location = new System.Drawing.Point(97, 141);
            this.nudCloseLimitMargin.Name = "nudCloseLimitMargin";
            this.nudCloseLimitMargin.NeedToResetValueWhenTextEmpty = true;
            this.nudCloseLimitMargin.Size = new System.Drawing.Size(100, 19);
            this.nudCloseLimitMargin.TabIndex = 34;
            this.nudCloseLimitMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCloseLimitMargin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudCloseLimitMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCloseLimitMargin_KeyDown);
            // 
            // nudStopLossMargin
            // 
            this.nudStopLossMargin.DecimalPlaceFormat = 0;
            this.nudStopLossMargin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudStopLossMargin.Location = new System.Drawing.Point(97, 114);
            this.nudStopLossMargin.Name = "nudStopLossMargin";
            this.nudStopLossMargin.NeedToResetValueWhenTextEmpty = true;
            this.nudStopLossMargin.Size = new System.Drawing.Size(100, 19);
            this.nudStopLossMargin.TabIndex = 33;
            this.nudStopLossMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudStopLossMargin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudStopLossMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudStopLossMargin_KeyDown);
            // 
            // nudLimit
            // 
            this.nudLimit.DecimalPlaceFormat = 0;
            this.nudLimit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudLimit.Location = new System.Drawing.Point(97, 86);
            this.nudLimit.Name = "nudLimit";
            this.nudLimit.NeedToResetValueWhenTextEmpty = true;
            this.nudLimit.Size = new System.Drawing.Size(100, 19);
            this.nudLimit.TabIndex = 32;
            this.nudLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLimit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudLimit_KeyDown);
            // 
            // nudAllowedSlip
            // 
            this.nudAllowedSlip.DecimalPlaceFormat = 0;
            this.nudAllowedSlip.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAllowedSlip.Location = new System.Drawing.Point(97, 31);
            this.nudAllowedSlip.Name = "nudAllowedSlip";
            this.nudAllowedSlip.NeedToResetValueWhenTextEmpty = true;
            this.nudAllowedSlip.Size = new System.Drawing.Size(100, 19);
            this.nudAllowedSlip.TabIndex = 31;
            this.nudAllowedSlip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAllowedSlip.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudAllowedSlip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudAllowedSlip_KeyDown);
            // 
            // nudStandLotNumber
            // 
            this.nudStandLotNumber.DecimalPlaceFormat = 0;
            this.nudStandLotNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudStandLotNumber.Location = new System.Drawing.Point(97, 4);
            this.nudStandLotNumber.Name = "nudStandLotNumber";
            this.nudStandLotNumber.NeedToResetValueWhenTextEmpty = true;
            this.nudStandLotNumber.Size = new System.Drawing.Size(100, 19);
            this.nudStandLotNumber.TabIndex = 30;
            this.nudStandLotNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudStandLotNumber.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudStandLotNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudStandLotNumber_KeyDown);
            // 
            // lblCloseLimitMargin
            // 
            this.lblCloseLimitMargin.AutoSize = true;
            this.lblCloseLimitMargin.Location = new System.Drawing.Point(9, 142);
            this.lblCloseLimitMargin.Name = "lblCloseLimitMargin";
            this.lblCloseLimitMargin.Size = new System.Drawing.Size(67, 13);
            this.lblCloseLimitMargin.TabIndex = 29;
            this.lblCloseLimitMargin.Text = "Close Limit Margin";
            // 
            // lblCloseStopLossMargin
            // 
            this.lblCloseStopLossMargin.AutoSize = true;
            this.lblCloseStopLossMargin.Location = new System.Drawing.Point(9, 170);
            this.lblCloseStopLossMargin.Name = "lblCloseStopLossMargin";
            this.lblCloseStopLossMargin.Size = new System.Drawing.Size(91, 13);
            this.lblCloseStopLossMargin.TabIndex = 28;
            this.lblCloseStopLossMargin.Text = "Close Stop Loss Margin";
            // 
            // lblStopLossMargin
            // 
            this.lblStopLossMargin.AutoSize = true;
            this.lblStopLossMargin.Location = new System.Drawing.Point(9, 115);
            this.lblStopLossMargin.Name = "lblStopLossMargin";
            this.lblStopLossMargin.Size = new System.Drawing.Size(59, 13);
            this.lblStopLossMargin.TabIndex = 27;
            this.lblStopLossMargin.Text = "Stop Loss Margin";
            // 
            // lblLimitMargin
            // 
            this.lblLimitMargin.AutoSize = true;
            this.lblLimitMargin.Location = new System.Drawing.Point(9, 87);
            this.lblLimitMargin.Name = "lblLimitMargin";
            this.lblLimitMargin.Size = new System.Drawing.Size(72, 13);
            this.lblLimitMargin.TabIndex = 26;
            this.lblLimitMargin.Text = "Limit Margin";
            // 
            // lblAllowedSlip
            // 
            this.lblAllowedSlip.AutoSize = true;
            this.lblAllowedSlip.Location = new System.Drawing.Point(9, 32);
            this.lblAllowedSlip.Name = "lblAllowedSlip";
            this.lblAllowedSlip.Size = new System.Drawing.Size(69, 13);
            this.lblAllowedSlip.TabIndex = 25;
            this.lblAllowedSlip.Text = "Allowed Slip";
            // 
            // lblStandLotNumber
            // 
            this.lblStandLotNumber.AutoSize = true;
            this.lblStandLotNumber.Location = new System.Drawing.Point(9, 6);
            this.lblStandLotNumber.Name = "lblStandLotNumber";
            this.lblStandLotNumber.Size = new System.Drawing.Size(58, 13);
            this.lblStandLotNumber.TabIndex = 24;
            this.lblStandLotNumber.Text = "Standard Lot";
            // 
            // btnPackageChange
            // 
            this.btnPackageChange.BackColor = System.Drawing.Color.Transparent;
            this.btnPackageChange.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPackageChange.Location = new System.Drawing.Point(36, 203);
            this.btnPackageChange.Name = "btnPackageChange";
            this.btnPackageChange.ReadOnly = false;
            this.btnPackageChange.Size = new System.Drawing.Size(75, 21);
            this.btnPackageChange.TabIndex = 15;
            this.btnPackageChange.Text = "Change";
            this.btnPackageChange.UseVisualStyleBackColor = true;
            this.btnPackageChange.Click += new System.EventHandler(this.btnPackageChange_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(117, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // HRSFX010001
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(52, 95, 130);
            this.ClientSize = new System.Drawing.Size(227, 231);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPackageChange);
            this.Controls.Add(this.panelMain);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(233, 266);
            this.KeyPreview = true;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX010001";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Package Change";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HRSFX010001_KeyDown);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
