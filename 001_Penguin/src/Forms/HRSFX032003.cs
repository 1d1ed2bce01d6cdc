/*
 * Lets the user choose how a chart's vertical range is set (automatic, fixed minimum and maximum
 * price, or minimum and maximum in pips) and whether its scale width is automatic or fixed, then
 * writes that choice back to the owning chart form. The constructor takes the chart form plus
 * stored range arrays, and Load checks the radio buttons that match the chart's current flags.
 * Each radio handler refills the input boxes from stored values and enables only the inputs for
 * the checked mode. Every input change re-runs ValidateInputValue to enable or disable Done. Done
 * writes flags and values onto the chart and fires an UPDATERANGE event. While the dialog is open
 * it listens to the chart's static UpdateMinMax event and stops in OnClosed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Penguin.Languages;
using System.Security.AccessControl;
using System.Linq;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Forms;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.Controls.Chart;
using Penguin.AppCode;
using ThemeStyle = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    /// <summary>
    /// Chart scale dialog 
    /// Penguin Tools FX
    /// </summary>
    public partial class HRSFX032003 : Penguin.Dialogs.MasterDialog
    {
        /// <summary>
        /// Static, so the value is shared by every instance of this dialog; only
        /// btnGetCurrentStatus_Click writes min and max.
        /// </summary>
        private static double min = 0;
        private static double max = 0;
        /// <summary>
        /// Digit limits used by the KeyPress filters. The constructor recomputes both so that
        /// preDot + behindDot equals maxLenghtValue (8).
        /// </summary>
        private int preDot = 5;
        private int behindDot = 3;
        int maxLenghtValue = 8;

        /// <summary>
        /// Supplies the localized captions and tooltip texts, each read with the base dialog's
        /// _culInfo.
        /// </summary>
        private ResourceManager _rm = new ResourceManager(typeof(Penguin.Languages.HRSFX035000));
        /// <summary>
        /// The chart this dialog edits. Load reads its flags, the radio handlers read its stored
        /// values, and Done writes to it.
        /// </summary>
        private HRSFX032000 m_frmChart;
        /// <summary>
        /// m_MinMax holds the chart's current range as [min, max] and is replaced by UpdateMinMax
        /// events. m_FixPipMinMax holds the stored pip range as [min, max]; a pair of zeros means
        /// no pip range has been stored.
        /// </summary>
        double[] m_MinMax, m_FixMinMax, m_FixPipMinMax;
        /// <summary>
        /// The button whose "disabled" tooltip is showing, or null. It stops panel1_MouseMove from
        /// showing the tip again on every mouse move.
        /// </summary>
        private Control _currentToolTipControl;
        /// <summary>
        /// Constructor 
        /// Penguin Tools FX
        /// </summary>
        public HRSFX032003(HRSFX032000 _frm, double[] _OrgMinMax, double[] _FixMinMax,double[] _FixPipMinMax)
        {
            // Must run first, because every later step touches controls that this call creates.
            InitializeComponent();

            m_frmChart = _frm;
            m_MinMax = _OrgMinMax;
            m_FixMinMax = _FixMinMax;
            m_FixPipMinMax = _FixPipMinMax;
            // The currency pair shown in the chart's combo box decides how many decimals the price
            // boxes allow.
            string CurrencyPair = _frm.cbbcurrentpair.Text;

           behindDot = Penguin.AppCode.Chart.xutil.getDecimalEffectiveDigit(CurrencyPair, false);
           // Example: if getDecimalEffectiveDigit returns 3, preDot is 8 - 3 = 5, so up to five
           // integer digits and three decimals can be typed.
           preDot = maxLenghtValue - behindDot;
            //Preventing enter char ascending
            this.KeyPreview = true;

            // Applies theme colours, then fonts, then the tooltip setting held by Workspace.
            setupControlsEN();
            SetTextStyle();
            Tooltip(Workspace.TooltipVisible);

            //Add event all linechart update range
            HRSFX032000.UpdateMinMax += new HRSFX032000.UpdateMinMaxHandler(HRSFX032000_UpdateMinMax);
            // Repaints on resize and paints through a buffer to reduce flicker while many controls
            // change at once.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // The numeric up-downs get their handlers here rather than in the designer file, so
            // validation also runs when their text changes.
            nudpipMax.TextChanged += nudpipMax_TextChanged;
            nudpipMax.LostFocus += nudpipMax_LostFocus;


            nudpipMin.TextChanged += nudpipMin_TextChanged;
            nudpipMin.LostFocus += nudpipMin_LostFocus;
        }

        //preventing u enter string
        private void nudpipMax_LostFocus(object sender, EventArgs e)
        {
            double _max;
            if (double.TryParse(this.nudpipMin.Text, out _max) == false)
            {
                this.txtMin.Text = "0.01";
            }
        }


        //preventing u enter string
        private void nudpipMin_LostFocus(object sender, EventArgs e)
        {
            double _min;
            if (double.TryParse(this.nudpipMax.Text, out _min) == false)
            {
                this.txtMin.Text = "5";
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // UpdateMinMax is static, so the handler must be removed here. Otherwise the closed
            // dialog would stay referenced by the event and keep receiving updates. A new delegate
            // removes the old one because delegates compare by target and method.
            base.OnClosed(e);

            //Add event all linechart update range
            HRSFX032000.UpdateMinMax -= new HRSFX032000.UpdateMinMaxHandler(HRSFX032000_UpdateMinMax);
        }

        private void HRSFX032000_UpdateMinMax(object sender, double[] _NewMinMax)
        {
            // Other charts raise the same static event, so only updates from the chart this dialog
            // belongs to replace m_MinMax.
            if (m_frmChart == (HRSFX032000)sender)
                m_MinMax = _NewMinMax;
        }

        private void SetTextStyle()
        {
            // One theme font for all the main controls. EnableFocus is turned on so the three
            // buttons can take keyboard focus.
            Font _font = ThemeStyle.GetInstance().DialogFont;
            rdbAuto.Font = _font;
            rdbFixed.Font = _font;
            groupBox1.Font = _font;
            btnCancel.Font = _font;
            btnDone.Font = _font;
            lblMax.Font = _font;
            lblMin.Font = _font;
            txtMax.Font = _font;
            txtMin.Font = _font;
            btnGetCurrentStatus.Font = _font;
            btnDone.EnableFocus = true;
            btnCancel.EnableFocus = true;
            btnGetCurrentStatus.EnableFocus = true;
        }

        /// <summary>
        /// Tooltip set on/off
        /// Penguin Tools FX
        /// </summary>
        public override void Tooltip(bool enable)
        {
            // Besides the base behaviour, the dialog's own toolTip1 is switched on or off.
            base.Tooltip(enable);

            toolTip1.Active = enable;
        }

        /// <summary>
        /// Set English lanugage to controlls
        /// Penguin Tools FX
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();

            // Recolours labels, radio buttons and borders from the current theme instance.
            groupBox1.TextColor = ThemeStyle.GetInstance().TextColor;
            rdbAuto.ForeColor = ThemeStyle.GetInstance().TextColor;
            rdbFixed.ForeColor = ThemeStyle.GetInstance().TextColor;
            rdbpipprice.ForeColor = ThemeStyle.GetInstance().TextColor;
            lblMax.ForeColor = ThemeStyle.GetInstance().TextColor;
            lblMin.ForeColor = ThemeStyle.GetInstance().TextColor;
            lblpipMin.ForeColor = ThemeStyle.GetInstance().TextColor;
            lblpipMax.ForeColor = ThemeStyle.GetInstance().TextColor;
            BackColor = ThemeStyle.GetInstance().BackgroundColor;
            groupBox1.BorderColor = ThemeStyle.GetInstance().BorderColor;

            groupBox2.BorderColor = ThemeStyle.GetInstance().BorderColor;
            groupboxScaleWidth.TextColor = ThemeStyle.GetInstance().TextColor;
            lbScaleWidth.ForeColor = ThemeStyle.GetInstance().TextColor;
            rdbFixedScaleWidth.ForeColor = ThemeStyle.GetInstance().TextColor;
            rdbAutoScaleWidth.ForeColor = ThemeStyle.GetInstance().TextColor;

            lbx10pip.ForeColor = ThemeStyle.GetInstance().TextColor;
            groupboxScaleWidth.BorderColor = ThemeStyle.GetInstance().BorderColor;

            customGroupBox3.BorderColor = ThemeStyle.GetInstance().BorderColor;

            // With the digits-only KeyPress filter, this limits a typed scale width to at most
            // four digits, e.g. 9999.
            txtScaleWidth.MaxLength = 4;
        }

        /// <summary>
        /// [Eng] Button Get Current Status clicked
        /// [Jpn]「現在値」ボタンが押されとき
        /// </summary>
        private void btnGetCurrentStatus_Click(object sender, EventArgs e)
        {
            // Takes the chart's live range, which UpdateMinMax keeps current, and formats it with
            // behindDot decimals. Setting Text raises TextChanged, so Done is re-validated.
            max = m_MinMax[1];
            min = m_MinMax[0];

            txtMax.Text = string.Format(xutil.doCreateParserFormatDoubleToString(behindDot), max);

            txtMin.Text = string.Format(xutil.doCreateParserFormatDoubleToString(behindDot), min);

        }

        /// <summary>
        /// [Eng] Button Done click
        /// [Jpn]「完了」ボタンが押されとき
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            //Get specify minmax value

            if (rdbAuto.Checked)
            {

                //Set auto min max default
                m_frmChart.IsSetMinMax = false;
                // Auto mode clears both fixed flags on the chart.
                m_frmChart.IsSetPipMinMax = false;
            }
            else
                if (rdbFixed.Checked)
            {
                // Fixed mode. TryParse leaves 0 in a slot whose text does not parse. The values
                // are also copied into the chart's StdFixMinMax, which the radio handlers read
                // back the next time the dialog opens.
                m_frmChart.IsSetMinMax = true;
                m_frmChart.IsSetPipMinMax = false;
                m_MinMax = new double[2];
                Double.TryParse(txtMin.Text.ToString(), out m_MinMax[0]);
                Double.TryParse(txtMax.Text.ToString(), out m_MinMax[1]);

                m_frmChart.StdFixMinMax[0] = m_MinMax[0];
                m_frmChart.StdFixMinMax[1] = m_MinMax[1];
            }
            else
            {
                //pip price
                m_frmChart.IsSetPipMinMax = true;

                //turn custom off
                m_frmChart.IsSetMinMax = false; 
                // Reached only when neither Auto nor Fixed is checked, i.e. the pip mode. The
                // decimal values of the up-downs are stored both locally and on the chart's
                // StdFixPipMinMax.
                m_FixPipMinMax = new double[2];
                m_FixPipMinMax[0] = (double)this.nudpipMin.Value;
                m_FixPipMinMax[1] = (double)this.nudpipMax.Value;

                m_frmChart.StdFixPipMinMax[0] = (double)this.nudpipMin.Value;
                m_frmChart.StdFixPipMinMax[1] = (double)this.nudpipMax.Value;


            }


            //Set auto the scale width
            if (rdbAutoScaleWidth.Checked)
                m_frmChart.IsFixedScaleWidth = false;
            else
            {
                // double.Parse throws if the text is not a number. ValidateInputValue accepts
                // fixed width only when the text parses to a positive number.
                m_frmChart.IsFixedScaleWidth = true;
                m_frmChart.FixedScaleWidth = double.Parse(txtScaleWidth.Text);
            }

            //Update chart
            Penguin.AppCode.Chart.EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, (int)OwnMOUSEEVENT.UPDATERANGE, 0, 0, 0));


            // Set only after the flags are written and the update event has fired, so the chart
            // already holds the new settings when the modal dialog closes with OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// [Eng] Button Cancel click
        /// [Jpn]「キャンセル]ボタンが押されとき
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the chart before Done, so cancelling leaves its settings
            // unchanged.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// [Eng] Allocation the text and font style
        /// [Jpn]　テキストフォントを設定
        /// </summary>
        private void HRSFX035000_Load(object sender, EventArgs e)
        {
            // Order matters. Both "auto" radios are checked first so their CheckedChanged handlers
            // fill the boxes and set the enabled states. The chart's flags below then switch to
            // Fixed or pip if needed. rdbAuto is focused last.
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;

            // Every caption comes from the resource manager under the current culture.
            Text = _rm.GetString("str1233", _culInfo);
            this.rdbAutoScaleWidth.Checked = true;
            this.rdbAutoScaleWidth.TabStop = true;
            rdbAutoScaleWidth.Focus();

            //Check mode checkbox
            rdbAuto.Checked = true;
            rdbAuto.TabStop = true;
            rdbAuto.Focus();
            groupBox1.Text = _rm.GetString("str1219", _culInfo);
            rdbAuto.Text = _rm.GetString("str1214", _culInfo);
            rdbFixed.Text = _rm.GetString("str1189", _culInfo);
            lblMax.Text = (_rm.GetString("str1010", _culInfo));
            lblMin.Text = _rm.GetString("str1008", _culInfo);

            rdbpipprice.Text = _rm.GetString("str1182", _culInfo);
            lblpipMax.Text = (_rm.GetString("str1178", _culInfo));
            lblpipMin.Text = _rm.GetString("str1172", _culInfo);
            btnGetCurrentStatus.Text = _rm.GetString("str1158", _culInfo);
            btnDone.Text = _rm.GetString("str1151", _culInfo);
            btnCancel.Text = _rm.GetString("str1143", _culInfo);
            groupboxScaleWidth.Text = _rm.GetString("str1131", _culInfo);
            rdbAutoScaleWidth.Text = _rm.GetString("str1214", _culInfo);
            rdbFixedScaleWidth.Text = _rm.GetString("str1189", _culInfo);
            lbScaleWidth.Text = _rm.GetString("str1063", _culInfo);


            // IsSetMinMax is tested first, so Fixed wins if both flags are true; Done never sets
            // both to true.
            if (m_frmChart.IsSetMinMax)
            {
                rdbAuto.Checked = false;
                rdbFixed.Checked = true;
                rdbpipprice.Checked = false;
                this.rdbFixed.TabStop = true;
                this.rdbAuto.TabStop = true;
                this.rdbpipprice.TabStop = true;
            }
            else if (m_frmChart.IsSetPipMinMax)
            {
                rdbAuto.Checked = false;
                rdbFixed.Checked = false;
                rdbpipprice.Checked = true;
                this.rdbFixed.TabStop = true;
                this.rdbAuto.TabStop = true;
                this.rdbpipprice.TabStop = true;
            }

            // Checking the fixed radio here triggers its handler, which loads the stored width and
            // enables the text box.
            if (m_frmChart.IsFixedScaleWidth)
            {
                this.rdbAutoScaleWidth.Checked = false;

                this.rdbAutoScaleWidth.TabStop = true;

                this.rdbFixedScaleWidth.Checked = true;

                this.rdbFixedScaleWidth.TabStop = true;


            }

            //set location range select
            HRSFX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// [Eng] Check whether the user enter value appropriate for enable form or not
        /// [Jpn]　正常を値が入ってない場合、フォームは非有効とさせる
        /// </summary>
        private void txtMax_TextChanged(object sender, EventArgs e)
        {
            // Done stays disabled until the current inputs pass ValidateInputValue.
            this.btnDone.Enabled = ValidateInputValue();

        }

        /// <summary>
        /// [Eng] Check whether the user enter value appropriate for enable form or not
        /// [Jpn]　正常を値が入ってない場合、フォームは非有効とさせる
        /// </summary>
        private void txtMin_TextChanged(object sender, EventArgs e)
        {
            this.btnDone.Enabled = ValidateInputValue();
        }

        /// <summary>
        ///　check validator for fixed min max and autoL modes
        /// </summary>
        /// <returns>true - all fine</returns>
        private bool ValidateInputValue()
        {
            // Rules: Auto is always valid. Fixed needs both boxes non-empty and min < max, e.g.
            // 0.5/1.2 passes and 1.2/1.2 fails. Pip needs both up-down texts non-empty and above
            // zero, with no ordering check, e.g. 500/500 passes. Any mode that passes is then also
            // checked for the fixed scale width.
            bool isValidAll = false;

       
            if (this.rdbAuto.Checked == true)
            {
                isValidAll = true;
            }
            else if (this.rdbFixed.Checked == true)
            {
                if (this.txtMin.Text != "" && this.txtMax.Text != "")
                {
                    double minPart = 0;
                    Double.TryParse(this.txtMin.Text, out minPart);

                    double maxPart = 0;
                    Double.TryParse(this.txtMax.Text, out maxPart);
                    if (minPart < maxPart)
                    {
                        isValidAll = true;
                    }
                }
            }
            else
            {
                if (this.nudpipMin.Text != "" && this.nudpipMax.Text != "")
                {
                    double minPip = 0;
                    double maxPip = 0;
                    Double.TryParse(this.nudpipMin.Text, out minPip);
                    Double.TryParse(this.nudpipMax.Text, out maxPip);
                    if (minPip > 0 && maxPip > 0)
                    {
                        isValidAll = true;
                    }
                }


            }


            //chekc fixed range if select


            if (isValidAll && rdbFixedScaleWidth.Checked)
            {
                //makesure has a valid sclae width
                double scaleWidth;
                // Evaluated left to right. Empty text, non-numeric text, or a value of zero or
                // less each make the dialog invalid; e.g. "0" fails.
                if (this.txtScaleWidth.Text == "" || !double.TryParse(this.txtScaleWidth.Text, out scaleWidth) || scaleWidth <= 0)
                {
                    isValidAll = false;

                }

            }

            return isValidAll;
        }

        /// <summary>
        /// [Eng] Check whether value which user enter include digit number or not
        /// [Jpn]  ユーザが入った値が数値以外の場合は警告する
        /// </summary>
        private void txtMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            //prevent more . charecter
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                // Blocks every key except control keys, digits and '.'.
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
            {
                // A second decimal point is rejected.
                e.Handled = true;
            }

            // only allow one decimal point
            if (((TextBox)sender).Text.IndexOf('.') < 0 && ((TextBox)sender).Text.Length == preDot
                && e.KeyChar != '.')
            {
                // With no point typed yet, the integer part stops at preDot digits; e.g. with
                // preDot 5, after "12345" a digit is blocked but '.' is still accepted.
                e.Handled = true;
            }

            // Checks the text before this key is added. With 5 + 3, text of up to 8 characters
            // still accepts a key, so "12345.123" (9 characters) can be reached.
            if (((TextBox)sender).Text.Length > preDot + behindDot)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (Char)8)
            {
                // Placed after the length checks so backspace still works when the box is full.
                e.Handled = false;
            }

            string text = e.KeyChar.ToString();
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            // Comes after the backspace override, so multi-byte characters are always rejected.
            // Full-width digits pass char.IsDigit but encode to three UTF-8 bytes.
            if (bytes.Length > 1)
            {
                e.Handled = true;
            }
        }

        //preventing u enter string
        private void TxtMax_LostFocus(object sender, EventArgs e)
        {
            double _max;
            if (double.TryParse(this.txtMax.Text, out _max) == false)
            {
                // On leaving the box, text that does not parse (including empty text) is replaced
                // with this default.
                this.txtMax.Text = "0.3";
            }
        }


        //preventing u enter string
        private void TxtMin_LostFocus(object sender, EventArgs e)
        {
            double _min;
            if (double.TryParse(this.txtMin.Text, out _min) == false)
            {
                // Same fallback as for txtMax, with its own default.
                this.txtMin.Text = "0.01";
            }
        }

        /// <summary>
        /// [Eng] Check whether value which user enter include digit number or not
        /// [Jpn]  ユーザが入った値が数値以外の場合は警告する
        /// </summary>
        private void txtMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            //prevent more . charecter
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                // Same rules as txtMax_KeyPress; the two filters must stay in step.
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (((TextBox)sender).Text.IndexOf('.') < 0 && ((TextBox)sender).Text.Length == preDot
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (((TextBox)sender).Text.Length > preDot + behindDot)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (Char)8)
            {
                e.Handled = false;
            }

            string text = e.KeyChar.ToString();
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            if (bytes.Length > 1)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// [Eng] Click on the label 1 event
        /// [Jpn]　ラベル１のクリックイベント
        /// </summary>
        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            // Picks Auto and unchecks Fixed, because the two radios sit in separate containers.
            if (rdbAuto.Checked == false)
            {
                //select only one can chose
                rdbAuto.Checked = true;
                rdbFixed.Checked = false;

            }
        }

        /// <summary>
        /// [Eng] Click on the label 2 event
        /// [Jpn]　ラベル２のクリックイベント
        /// </summary>
        private void label2_MouseClick(object sender, MouseEventArgs e)
        {
            if (rdbFixed.Checked == false)
            {
                //only one can pick
                rdbAuto.Checked = false;
                rdbFixed.Checked = true;


            }
        }

        /// <summary>
        /// [Eng] ツールチップを表示する
        /// [Jpn]　Show tool tip
        /// <param name="sender"> who send the call tooltip event</param>
        /// <param name="content">content of alert</param>
        /// </summary>
        private void showToolTip(object sender, string content)
        {
            // Delays are in milliseconds: the tip stays 5 s and appears after 0.5 s. ShowAlways
            // lets it show even when the form is not active.
            toolTip1.AutoPopDelay = 5000; // set 5s
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip((Button)sender, content);
        }

        private void btnGetCurrentStatus_MouseHover(object sender, EventArgs e)
        {
            // The hover tip for the "current status" button uses its own resource text.
            showToolTip(sender, _rm.GetString("str900", _culInfo));
        }



        /// <summary>
        /// [Eng] Alert message when user hover mouse
        /// [Jpn]　ツールチップの表示
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // A disabled button gets no mouse events, so the parent panel's MouseMove is used to
            // detect hovering over it. e.Location is already in panel coordinates.
            Control c = panel1.GetChildAtPoint(e.Location);

            if (c != null)
            {
                PCButton targetControl = null;
                // An exact type match, so only a PCButton itself, not a subclass, gets the tip.
                if (c.GetType() == typeof(PCButton))
                    targetControl = (PCButton)panel1.GetChildAtPoint(e.Location);

                if (targetControl != null)
                {
                    //if the user hasn't entered a value, show the tooltip
                    if (!targetControl.Enabled && _currentToolTipControl == null)
                    {
                        string content = _rm.GetString("str878", _culInfo);
                        toolTip1.Show(content, targetControl, e.Location.X, targetControl.Height);
                        _currentToolTipControl = targetControl;
                    }
                }
                else
                {
                    //the text box doesn't need the tooltip - hide it
                    if (_currentToolTipControl != null)
                        toolTip1.Hide(_currentToolTipControl);

                    // Reset so the next time the pointer moves back over the disabled button the
                    // tip appears again.
                    _currentToolTipControl = null;
                }
            }
            else
            {
                //the mouse is no longer over the form - hide it
                if (_currentToolTipControl != null)
                    toolTip1.Hide(_currentToolTipControl);

                _currentToolTipControl = null;
            }
        }


        /// <summary>
        /// [Eng] Prevention action paste value
        /// [Jpn]　ペースト値を入力してるかチェック
        /// </summary>
        private void txtMax_KeyDown(object sender, KeyEventArgs e)
        {
            // On Ctrl+V, if the clipboard text is not a number, the clipboard is cleared, so there
            // is nothing to paste.
            if (e.Control && e.KeyCode == Keys.V)
            {
                Console.WriteLine("key : " + Keys.KeyCode.ToString());
                // Only text data is checked. double.Parse uses the current culture, so decimal
                // separators follow the system settings.
                IDataObject o = Clipboard.GetDataObject();
                if (o.GetDataPresent(DataFormats.Text))
                {
                    string strText = (string)o.GetData(DataFormats.Text);

                    try
                    {
                        double pasteValue = double.Parse(strText);
                    }
                    catch
                    {
                        Clipboard.Clear();
                    }
                }

            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Catch event from widget radio button is in change
        /// adjust selected button and display connected fields
        /// </summary>
        private void rdbAutoScaleWidth_CheckedChanged(object sender, EventArgs e)
        {

            // Auto width locks the box and unchecks the fixed radio, which sits in another
            // container.
            if (rdbAutoScaleWidth.Checked)
            {
                this.txtScaleWidth.Enabled = false;
                this.txtScaleWidth.ReadOnly = true;

                this.rdbFixedScaleWidth.Checked = false;
                this.rdbFixedScaleWidth.TabStop = true;
                this.btnDone.Enabled = this.ValidateInputValue();

            }
            //display selected old custom scale width
            if (m_frmChart.FixedScaleWidth == 0)
            {
                txtScaleWidth.Text = "";
            }
            else
            {
                double _scaleWidth = m_frmChart.FixedScaleWidth;
                // Setting Text raises txtScaleWidth_TextChanged, which re-validates Done.
                txtScaleWidth.Text = _scaleWidth.ToString();
            }

        }

        /// <summary>
        /// Catch event from widget radio button is in change
        /// adjust selected button and display connected fields
        /// </summary>
        private void rdbFixedScaleWidth_CheckedChanged(object sender, EventArgs e)
        {
            //display selected old custom scale width
            if (m_frmChart.FixedScaleWidth == 0)
            {
                // The text is reloaded before the check below so the empty test sees the stored
                // width. With FixedScaleWidth 0, the box becomes empty and Done is disabled.
                txtScaleWidth.Text = "";

            }
            else
            {
                double _scaleWidth = m_frmChart.FixedScaleWidth;
                txtScaleWidth.Text = _scaleWidth.ToString();
            }

            if (rdbFixedScaleWidth.Checked)
            {
                this.txtScaleWidth.Enabled = true;
                this.txtScaleWidth.ReadOnly = false;

                // The radios sit in separate group boxes, so WinForms does not uncheck the other
                // one; this handler does it.
                this.rdbAutoScaleWidth.Checked = false;
                this.rdbAutoScaleWidth.TabStop = true;

                if (this.txtScaleWidth.Text == "")
                {
                    this.btnDone.Enabled = false;
                }
            }

        }

        private void txtScaleWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits pass, so no decimal point or sign can be typed, in keeping with the
            // integer paste check.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {

                e.Handled = true;
            }

        }

        private void txtScaleWidth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                // A pasted value must parse as an int. Otherwise the clipboard is cleared before
                // the paste reaches the box.
                IDataObject o = Clipboard.GetDataObject();
                if (o.GetDataPresent(DataFormats.Text))
                {
                    string strText = (string)o.GetData(DataFormats.Text);

                    try
                    {
                        // A pasted value that is not a whole number clears the clipboard, as one
                        // that is not a number does for txtMax.
                        int pasteInt = int.Parse(strText);
                    }
                    catch
                    {
                        Clipboard.Clear();

                    }
                }

            }

        }

        private void txtScaleWidth_TextChanged(object sender, EventArgs e)
        {

            // A fixed scale width affects whether Done can be enabled in every mode.
            this.btnDone.Enabled = this.ValidateInputValue();
        }

        /// <summary>
        /// Catch event from widget radio button is in change
        /// adjust selected button and display connected fields
        /// </summary>
        private void rdbpipprice_CheckedChanged(object sender, EventArgs e)
        {
            // Paired with ResumeDrawing at the end, so the batch of control changes below is
            // applied together.
            SuspendDrawing();
            //display selected old custom min max
            if (m_frmChart.StdFixMinMax[1] == 0)
            {
                txtMin.Text = "";
                txtMax.Text = "";

            }
            else if (m_MinMax != null)
            {
                txtMax.Text = string.Format(xutil.doCreateParserFormatDoubleToString(behindDot), m_frmChart.StdFixMinMax[1]);
                txtMin.Text = string.Format(xutil.doCreateParserFormatDoubleToString(behindDot), m_frmChart.StdFixMinMax[0]);
            }
            //display selected old custom min max
            if (m_FixPipMinMax[0] == 0 && m_FixPipMinMax[1] == 0)
            {
                // With no stored pip range, both up-downs start at 500, which passes the
                // above-zero test in ValidateInputValue.
                this.nudpipMax.Value = 500;
                this.nudpipMin.Value = 500;

            }
            else
            {
         
                nudpipMax.Value = (decimal)m_FixPipMinMax[1];
                nudpipMin.Value = (decimal)m_FixPipMinMax[0];
            }

            // Each radio sits in its own CustomGroupBox, so WinForms does not make them exclusive.
            // Every handler unchecks the others itself.
            if (rdbpipprice.Checked)
            {
                this.rdbFixed.Checked = false;
                this.rdbAuto.Checked = false;
                this.btnGetCurrentStatus.Enabled = false;

                // Only the pip inputs stay editable, and the "current status" button is disabled
                // because it fills price boxes.
                this.nudpipMin.Enabled = this.nudpipMax.Enabled = true;
                this.txtMin.Enabled = this.txtMax.Enabled = false;

            }
            // Re-validated after the enable states change, because the rules depend on which radio
            // is checked.
            this.btnDone.Enabled = this.ValidateInputValue();
            ResumeDrawing();
        }

        /// <summary>
        /// Turn the other radio buttons off and disable the custom textbox
        /// </summary>
        private void rdbAuto_CheckedChanged(object sender, EventArgs e)
        {
            SuspendDrawing();
            //display selected old custom min max
            this.btnDone.Enabled = true;
            if (m_frmChart.StdFixMinMax[1] == 0)
            {
                txtMin.Text = "";
                txtMax.Text = "";

            }
            else if (m_MinMax != null)
            {
                txtMax.Text = string.Format(xutil.doCreateParserFormatDoubleToString(behindDot), m_frmChart.StdFixMinMax[1]);
                txtMin.Text = string.Format(xutil.doCreateParserFormatDoubleToString(behindDot), m_frmChart.StdFixMinMax[0]);
            }
            //display selected old custom min max
            if (m_FixPipMinMax[0] == 0 && m_FixPipMinMax[1] == 0)
            {
                this.nudpipMax.Value = 500;
                this.nudpipMin.Value = 500;

            }
            else
            {

                nudpipMax.Value = (decimal)m_FixPipMinMax[1];
                nudpipMin.Value = (decimal)m_FixPipMinMax[0];
            }
            // In Auto mode every range input and the "current status" button are disabled;
            // ValidateInputValue always accepts Auto.
            if (rdbAuto.Checked)
            {
                this.rdbFixed.Checked = false;
                this.rdbFixed.TabStop = true;
                this.rdbpipprice.Checked = false;
                this.nudpipMin.Enabled = this.nudpipMax.Enabled = false;
                this.txtMin.Enabled = this.txtMax.Enabled = false;
                this.btnGetCurrentStatus.Enabled = false;
                this.btnCancel.TabStop = true;

            }

            // Overrides the earlier true, so a fixed scale width can still keep Done disabled.
            this.btnDone.Enabled = this.ValidateInputValue();
            ResumeDrawing();
        }

        /// <summary>
        /// Turn the other radio buttons off and enable the custom textbox
        /// </summary>
        private void rdbFixed_CheckedChanged(object sender, EventArgs e)
        {
            SuspendDrawing();
            //display selected old custom min max
            if (m_frmChart.StdFixMinMax[1] == 0)
            {
                txtMin.Text = "";
                txtMax.Text = "";

            }
            else if (m_MinMax != null)
            {
                txtMax.Text = string.Format(xutil.doCreateParserFormatDoubleToString(behindDot), m_frmChart.StdFixMinMax[1]);
                txtMin.Text = string.Format(xutil.doCreateParserFormatDoubleToString(behindDot), m_frmChart.StdFixMinMax[0]);
            }

            //display selected old custom min max
            if (m_FixPipMinMax[0] == 0 && m_FixPipMinMax[1] == 0)
            {
                this.nudpipMax.Value = 500;
                this.nudpipMin.Value = 500;

            }
            else
            {

                nudpipMax.Value = (decimal)m_FixPipMinMax[1];
                nudpipMin.Value = (decimal)m_FixPipMinMax[0];
            }
            // Fixed mode edits the price boxes and re-enables "current status" so the live range
            // can be copied in.
            if (rdbFixed.Checked)
            {
                this.nudpipMin.Enabled = this.nudpipMax.Enabled = false;
                this.txtMin.Enabled = this.txtMax.Enabled = true;
                this.rdbAuto.Checked = false;
                this.rdbAuto.TabStop = true;
                this.rdbpipprice.Checked = false;
                this.btnGetCurrentStatus.Enabled = true;
            }
            // Unchecking Fixed also reaches this call, so Done follows whichever mode is now
            // checked.
            this.btnDone.Enabled = this.ValidateInputValue();
            ResumeDrawing();
        }

        private void nudpipMax_TextChanged(object sender, EventArgs e)
        {
            // Wired in the constructor so that every change to the pip maximum re-validates Done.
            this.btnDone.Enabled = this.ValidateInputValue();

        }

        private void nudpipMin_TextChanged(object sender, EventArgs e)
        {
            this.btnDone.Enabled = this.ValidateInputValue();
        }
    }
}
