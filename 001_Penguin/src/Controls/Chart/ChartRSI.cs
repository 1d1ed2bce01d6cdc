/*
 * Settings panel for an RSI chart with three period lines (short, mid, long) and five level lines,
 * the latter in a panel that can be shown or hidden. Each line has a checkbox, a numeric box, a
 * color panel and a line-style combo, and each period line also has a width combo.
 * loadDataFromObject copies a cChartRSI into the controls and saveDataToObject reads them back
 * into one. Between those calls, TextChanged handlers remember each box's last non-empty, non-zero
 * text and cap values above a maximum, and Leave handlers put that remembered text back. The style
 * and width combos get their items only in ApplyLanguage, so it has to run before
 * loadDataFromObject sets their SelectedIndex.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Penguin.AppCode.Chart;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using Penguin.AppCode;
using Penguin.Controls.HRSFX070000;
using Penguin.Languages;
using Themes = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Chart
{
    public partial class ChartRSI : VirtualChartControl
    {
        /// <summary>
        /// Backing field set only from outside this class; saveDataToObject copies it into the
        /// object, and loadDataFromObject does not read it back.
        /// </summary>
        private bool visibleChartRSI;
        public bool VisibleChartRSI
        {
            get { return visibleChartRSI; }
            set { visibleChartRSI = value; }
        }
        /// <summary>
        /// Resource lookup keyed on the HRSFX032002 type; ApplyLanguage reads every caption and
        /// combo item from here by key and culture.
        /// </summary>
        ResourceManager rm = new System.Resources.ResourceManager(typeof(HRSFX032002));
        /// <summary>
        /// Last non-empty, non-zero text of the three period boxes, kept by their TextChanged
        /// handlers and passed to CommonAction.textboxLeave as the fallback. The constructor seeds
        /// them from the boxes' text right after InitializeComponent.
        /// </summary>
        private string shortTerm;
        private string mid;
        private string longTerm;
        /// <summary>
        /// The last non-empty, non-zero text of each level-line box. Leave restores it when the box
        /// is left empty or zero.
        /// </summary>
        private string strLine1Param = "";
        private string strLine2Param = "";
        private string strLine3Param = "";
        private string strLine4Param = "";
        private string strLine5Param = "";

        /// <summary>
        /// InitializeComponent must run first so the controls exist. The designer wires the period
        /// boxes' handlers, and this constructor wires the level-line boxes, the panel toggle and
        /// the style combos.
        /// </summary>
        public ChartRSI(string name)
        {
            this.InitializeComponent();
            this.ShortTerm = txtShortTerm.Text;
            this.Mid = txtMidTerm.Text;
            this.LongTerm = txtLongTerm.Text;
            this.Name = name;
            // This is the one subscription loadDataFromObject removes and re-adds around its
            // assignments.
            chkAdvanceSetting.CheckedChanged += ChkAdvanceSetting_CheckedChanged;
            txtScale1stLine.TextChanged += TxtScale1stLine_TextChanged;
            txtScale2ndLine.TextChanged += TxtScale2ndLine_TextChanged;
            txtScale3rdLine.TextChanged += TxtScale3rdLine_TextChanged;
            txtScale4thLine.TextChanged += TxtScale4thLine_TextChanged;
            txtScale5thLine.TextChanged += TxtScale5thLine_TextChanged;
            txtScale1stLine.Leave += TxtScale1stLine_Leave;
            txtScale2ndLine.Leave += TxtScale2ndLine_Leave;
            txtScale3rdLine.Leave += TxtScale3rdLine_Leave;
            txtScale4thLine.Leave += TxtScale4thLine_Leave;
            txtScale5thLine.Leave += TxtScale5thLine_Leave;
            // All eight numeric boxes share the same KeyPress handler, so they filter typed keys
            // the same way.
            txtScale1stLine.KeyPress += txtLongTerm_KeyPress;
            txtScale2ndLine.KeyPress += txtLongTerm_KeyPress;
            txtScale3rdLine.KeyPress += txtLongTerm_KeyPress;
            txtScale4thLine.KeyPress += txtLongTerm_KeyPress;
            txtScale5thLine.KeyPress += txtLongTerm_KeyPress;

            // Only the three period style combos react to selection. The five level-line combos
            // have no width combo to switch.
            cbLongTerm.SelectedIndexChanged += CbLongTerm_SelectedIndexChanged;
            cbMidTerm.SelectedIndexChanged += CbMidTerm_SelectedIndexChanged;
            cbShortTerm.SelectedIndexChanged += CbShortTerm_SelectedIndexChanged;
        }

        /// <summary>
        /// The item order set in ApplyLanguage makes indexes 0 to 2 None, Dotted and DotDash, which
        /// keep the width combo enabled. Index 3 and up (Dash, DoubleDash, PlusShapedDot) disable
        /// it. Example: picking index 4 disables cbbLongLineWidth, and index -1 (no selection)
        /// enables it. A disabled combo keeps its selection, and saveDataToObject still saves it.
        /// </summary>
        private void CbLongTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLongTerm.SelectedIndex < 3)
            {
                cbbLongLineWidth.Enabled = true;
            }
            else
            {
                cbbLongLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Same index-below-3 rule as the long-term combo, applied to the mid-term width combo.
        /// </summary>
        private void CbMidTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMidTerm.SelectedIndex < 3)
            {
                cbbMidLineWidth.Enabled = true;
            }
            else
            {
                cbbMidLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for the short-term width combo.
        /// </summary>
        private void CbShortTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbShortTerm.SelectedIndex < 3)
            {
                cbbShortLineWidth.Enabled = true;
            }
            else
            {
                cbbShortLineWidth.Enabled = false;
            }
        }

        #region 「抔粤」と「0」と「挽粤」を入れないようにする first Line, second Line, third Line, fourth Line, fifth Line
        /// <summary>
        /// Each non-empty, non-zero text is kept as the fallback for Leave. A value above
        /// maxScaleValue is then replaced. That assignment raises TextChanged again, so the fallback
        /// ends up holding the clamped value. Example: with a max of 100, typing 150 leaves "100" in the box and in
        /// strLine5Param.
        /// </summary>
        private void TxtScale5thLine_TextChanged(object sender, EventArgs e)
        {
            if (txtScale5thLine.Text != "" && int.Parse(txtScale5thLine.Text) != 0)
            {
                strLine5Param = txtScale5thLine.Text;
            }
            if (txtScale5thLine.Text != "" && int.Parse(txtScale5thLine.Text) > CommonValue.maxScaleValue)
            {
                txtScale5thLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }
        private void TxtScale4thLine_TextChanged(object sender, EventArgs e)
        {
            if (txtScale4thLine.Text != "" && int.Parse(txtScale4thLine.Text) != 0)
            {
                strLine4Param = txtScale4thLine.Text;
            }
            if (txtScale4thLine.Text != "" && int.Parse(txtScale4thLine.Text) > CommonValue.maxScaleValue)
            {
                txtScale4thLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }
        /// <summary>
        /// A zero is parsed but not kept. Example: with strLine3Param "30", typing "0" leaves
        /// strLine3Param at "30", while "007" parses to 7 and is stored as the text "007".
        /// </summary>
        private void TxtScale3rdLine_TextChanged(object sender, EventArgs e)
        {
            if (txtScale3rdLine.Text != "" && int.Parse(txtScale3rdLine.Text) != 0)
            {
                strLine3Param = txtScale3rdLine.Text;
            }
            if (txtScale3rdLine.Text != "" && int.Parse(txtScale3rdLine.Text) > CommonValue.maxScaleValue)
            {
                txtScale3rdLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }
        /// <summary>
        /// When the cap is hit, the assignment on the inner line re-enters this handler once. The
        /// new text equals the maximum and is not above it, so the re-entry stops after one level.
        /// </summary>
        private void TxtScale2ndLine_TextChanged(object sender, EventArgs e)
        {
            if (txtScale2ndLine.Text != "" && int.Parse(txtScale2ndLine.Text) != 0)
            {
                strLine2Param = txtScale2ndLine.Text;
            }
            if (txtScale2ndLine.Text != "" && int.Parse(txtScale2ndLine.Text) > CommonValue.maxScaleValue)
            {
                txtScale2ndLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }
        /// <summary>
        /// MaxLength 3 limits typed text to at most 999, so int.Parse here cannot overflow an int.
        /// </summary>
        private void TxtScale1stLine_TextChanged(object sender, EventArgs e)
        {
            if (txtScale1stLine.Text != "" && int.Parse(txtScale1stLine.Text) != 0)
            {
                strLine1Param = txtScale1stLine.Text;
            }
            if (txtScale1stLine.Text != "" && int.Parse(txtScale1stLine.Text) > CommonValue.maxScaleValue)
            {
                txtScale1stLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }

        /// <summary>
        /// An empty box is refilled from the last non-empty, non-zero text first, so the int.Parse
        /// on the next line has digits to read. A zero is also replaced by that saved value.
        /// </summary>
        private void TxtScale5thLine_Leave(object sender, EventArgs e)
        {
            if (txtScale5thLine.Text == "") txtScale5thLine.Text = strLine5Param;
            if (int.Parse(txtScale5thLine.Text) == 0) txtScale5thLine.Text = strLine5Param;
        }
        /// <summary>
        /// Same restore rule as the fifth box, using strLine4Param.
        /// </summary>
        private void TxtScale4thLine_Leave(object sender, EventArgs e)
        {
            if (txtScale4thLine.Text == "") txtScale4thLine.Text = strLine4Param;
            if (int.Parse(txtScale4thLine.Text) == 0) txtScale4thLine.Text = strLine4Param;
        }
        /// <summary>
        /// Example: a box that held "30" is cleared. The first line puts "30" back, and the second
        /// parses 30 and leaves it.
        /// </summary>
        private void TxtScale3rdLine_Leave(object sender, EventArgs e)
        {
            if (txtScale3rdLine.Text == "") txtScale3rdLine.Text = strLine3Param;
            if (int.Parse(txtScale3rdLine.Text) == 0) txtScale3rdLine.Text = strLine3Param;
        }
        /// <summary>
        /// Example: typing "0" over "70" leaves strLine2Param at "70" because TextChanged skips
        /// zero, so leaving the box swaps the 0 for 70.
        /// </summary>
        private void TxtScale2ndLine_Leave(object sender, EventArgs e)
        {
            if (txtScale2ndLine.Text == "") txtScale2ndLine.Text = strLine2Param;
            if (int.Parse(txtScale2ndLine.Text) == 0) txtScale2ndLine.Text = strLine2Param;
        }

        /// <summary>
        /// Runs both when focus leaves the box and when saveDataToObject calls it directly with
        /// null arguments. The sender and event arguments are never read.
        /// </summary>
        private void TxtScale1stLine_Leave(object sender, EventArgs e)
        {
            if (txtScale1stLine.Text == "") txtScale1stLine.Text = strLine1Param;
            if (int.Parse(txtScale1stLine.Text) == 0) txtScale1stLine.Text = strLine1Param;
        }
        #endregion

        #region event

        /// <summary>
        /// Acting only when visibility differs from the checkbox keeps the height changes paired. A
        /// repeated call, such as the forced one in loadDataFromObject, does not grow the control
        /// twice. Example with the designer panel height of 118: checking adds 118 to the height
        /// and unchecking removes 118.
        /// </summary>
        private void ChkAdvanceSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (pnAdvanceSetting.Visible != chkAdvanceSetting.Checked)
            {
                pnAdvanceSetting.Visible = chkAdvanceSetting.Checked;
                if (chkAdvanceSetting.Checked)
                {
                    this.Height += pnAdvanceSetting.Height;
                }
                else
                {
                    this.Height -= pnAdvanceSetting.Height;
                }
            }
        }
        #endregion

        #region ApplyLanguage and ApplyTheme
        /// <summary>
        /// Sets captions for the current culture and fills the combos. The item order in each style
        /// combo fixes what an index means: 0 None, 1 Dotted, 2 DotDash, 3 Dash, 4 DoubleDash, 5
        /// PlusShapedDot. The stored LineShortTerm and LineTypeLine values are these indexes, and
        /// the index-below-3 width rule tests against them.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            groupBox1.Text = rm.GetString("strRSI", info);
            this.cbxShortTerm.Text = rm.GetString("strShortTerm", info);
            this.cbxMidTerm.Text = rm.GetString("strMidTerm", info);
            this.cbxLongTerm.Text = rm.GetString("strLongTerm", info);
            this.chkAdvanceSetting.Text = rm.GetString("strAdvanceSetting", info);
            this.chkScale1stLine.Text = rm.GetString("strScale1stLine", info);
            this.chkScale2ndLine.Text = rm.GetString("strScale2ndLine", info);
            this.chkScale3rdLine.Text = rm.GetString("strScale3rdLine", info);
            this.chkScale4thLine.Text = rm.GetString("strScale4thLine", info);
            this.chkScale5thLine.Text = rm.GetString("strScale5thLine", info);

            this.cbShortTerm.Items.AddRange(new object[] {
                                            rm.GetString("strNone", info),
                                            rm.GetString("strDotted", info),
                                            rm.GetString("strDotDash", info),
                                            rm.GetString("strDash", info),
                                            rm.GetString("strDoubleDash", info),
                                            rm.GetString("strPlusShapedDot", info)
                                            });

            this.cbMidTerm.Items.AddRange(new object[] {
                                            rm.GetString("strNone", info),
                                            rm.GetString("strDotted", info),
                                            rm.GetString("strDotDash", info),
                                            rm.GetString("strDash", info),
                                            rm.GetString("strDoubleDash", info),
                                            rm.GetString("strPlusShapedDot", info)
                                            });

            this.cbLongTerm.Items.AddRange(new object[] {
                                            rm.GetString("strNone", info),
                                            rm.GetString("strDotted", info),
                                            rm.GetString("strDotDash", info),
                                            rm.GetString("strDash", info),
                                            rm.GetString("strDoubleDash", info),
                                            rm.GetString("strPlusShapedDot", info)
                                            });

            this.cb1stLine.Items.AddRange(new object[] {
                                            rm.GetString("strNone", info),
                                            rm.GetString("strDotted", info),
                                            rm.GetString("strDotDash", info),
                                            rm.GetString("strDash", info),
                                            rm.GetString("strDoubleDash", info),
                                            rm.GetString("strPlusShapedDot", info)
                                            });

            this.cb2ndLine.Items.AddRange(new object[] {
                                            rm.GetString("strNone", info),
                                            rm.GetString("strDotted", info),
                                            rm.GetString("strDotDash", info),
                                            rm.GetString("strDash", info),
                                            rm.GetString("strDoubleDash", info),
                                            rm.GetString("strPlusShapedDot", info)
                                            });

            this.cb3rdLine.Items.AddRange(new object[] {
                                            rm.GetString("strNone", info),
                                            rm.GetString("strDotted", info),
                                            rm.GetString("strDotDash", info),
                                            rm.GetString("strDash", info),
                                            rm.GetString("strDoubleDash", info),
                                            rm.GetString("strPlusShapedDot", info)
                                            });

            this.cb4thLine.Items.AddRange(new object[] {
                                            rm.GetString("strNone", info),
                                            rm.GetString("strDotted", info),
                                            rm.GetString("strDotDash", info),
                                            rm.GetString("strDash", info),
                                            rm.GetString("strDoubleDash", info),
                                            rm.GetString("strPlusShapedDot", info)
                                            });

            this.cb5thLine.Items.AddRange(new object[] {
                                            rm.GetString("strNone", info),
                                            rm.GetString("strDotted", info),
                                            rm.GetString("strDotDash", info),
                                            rm.GetString("strDash", info),
                                            rm.GetString("strDoubleDash", info),
                                            rm.GetString("strPlusShapedDot", info)
                                            });

            // Widths 1 to 5 sit at indexes 0 to 4, so loadDataFromObject subtracts 1 and
            // saveDataToObject reads LineWidth from the selected item. The same item instances are
            // added to all three width combos.
            LineWidthCombobox.LineWidthComboBoxItem[] lineWidthArr = new[]
            {
                new LineWidthCombobox.LineWidthComboBoxItem(1),
                new LineWidthCombobox.LineWidthComboBoxItem(2),
                new LineWidthCombobox.LineWidthComboBoxItem(3),
                new LineWidthCombobox.LineWidthComboBoxItem(4),
                new LineWidthCombobox.LineWidthComboBoxItem(5)
            };
            cbbLongLineWidth.Items.AddRange(lineWidthArr);
            cbbMidLineWidth.Items.AddRange(lineWidthArr);
            cbbShortLineWidth.Items.AddRange(lineWidthArr);
        }

        /// <summary>
        /// Takes every color from ThemeManager.Color after the base theme is applied. The color
        /// panels and combos are left with their own colors.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = Themes.Color.BackgroundListItemColor; ;
            this.groupBox1.TextColor = Themes.Color.ColorText;
            this.cbxShortTerm.ForeColor = Themes.Color.ColorText;
            this.cbxMidTerm.ForeColor = Themes.Color.ColorText;
            this.cbxLongTerm.ForeColor = Themes.Color.ColorText;
            this.groupBox1.BorderColor = Themes.Color.ColorItemGrandIndex;
            this.pnAdvanceSetting.ForeColor = Themes.Color.ColorText;
            this.chkAdvanceSetting.ForeColor = Themes.Color.ColorText;
            // The chained assignment gives the five level checkboxes and chkAdvanceSetting the
            // same text color.
            chkScale1stLine.ForeColor = chkScale2ndLine.ForeColor = chkScale3rdLine.ForeColor = chkScale4thLine.ForeColor = chkScale5thLine.ForeColor = chkAdvanceSetting.ForeColor = Themes.Color.ColorText;
        }
        #endregion

        #region 保存・取得

        /// <summary>
        /// パラメータをcontrolにロード
        /// </summary>
        /// <param name="objSimple"></param>
        public void loadDataFromObject(cChartRSI objSimple)
        {
            // Detached so that setting Checked on the next lines does not resize the control in
            // the middle of loading. Visibility and height are synced once at the end.
            chkAdvanceSetting.CheckedChanged -= this.ChkAdvanceSetting_CheckedChanged;
            this.cbxShortTerm.Checked = objSimple.ToggShortTerm;
            this.cbxMidTerm.Checked = objSimple.ToggMidTerm;
            this.cbxLongTerm.Checked = objSimple.ToggLongTerm;
            // Each assignment raises the box's TextChanged handler, which records a non-zero value
            // as the fallback and caps anything above CommonValue.maxValue.
            txtShortTerm.Text = objSimple.ParamShortTerm.ToString();
            txtMidTerm.Text = objSimple.ParamMidTerm.ToString();
            txtLongTerm.Text = objSimple.ParamLongTerm.ToString();
            colorShortTerm.SelectedColor = objSimple.ColorShortTerm;
            colorMidTerm.SelectedColor = objSimple.ColorMidTerm;
            colorLongTerm.SelectedColor = objSimple.ColorLongTerm;
            // These assignments raise SelectedIndexChanged, so the width combos are enabled or
            // disabled here. They need the items added in ApplyLanguage.
            cbShortTerm.SelectedIndex = objSimple.LineShortTerm;
            cbMidTerm.SelectedIndex = objSimple.LineMidTerm;
            cbLongTerm.SelectedIndex = objSimple.LineLongTerm;
            this.chkAdvanceSetting.Checked = objSimple.Show_advance_setting;

            this.chkScale1stLine.Checked = objSimple.Show_line1;
            this.chkScale2ndLine.Checked = objSimple.Show_line2;
            this.chkScale3rdLine.Checked = objSimple.Show_line3;
            this.chkScale4thLine.Checked = objSimple.Show_line4;
            this.chkScale5thLine.Checked = objSimple.Show_line5;
            // The fallback is stored before Text is set, so a saved 0 still becomes the fallback
            // here, unlike typing 0. TextChanged then overwrites the fallback if the value is
            // non-zero, and may cap it.
            this.txtScale1stLine.Text = this.strLine1Param = objSimple.ParamLine1.ToString();
            this.txtScale2ndLine.Text = this.strLine2Param = objSimple.ParamLine2.ToString();
            this.txtScale3rdLine.Text = this.strLine3Param = objSimple.ParamLine3.ToString();
            this.txtScale4thLine.Text = this.strLine4Param = objSimple.ParamLine4.ToString();
            this.txtScale5thLine.Text = this.strLine5Param = objSimple.ParamLine5.ToString();
            this.cp1stLine.SelectedColor = objSimple.ColorLine1;
            this.cp2ndLine.SelectedColor = objSimple.ColorLine2;
            this.cp3rdLine.SelectedColor = objSimple.ColorLine3;
            this.cp4thLine.SelectedColor = objSimple.ColorLine4;
            this.cp5thLine.SelectedColor = objSimple.ColorLine5;
            this.cb1stLine.SelectedIndex = objSimple.LineTypeLine1;
            this.cb2ndLine.SelectedIndex = objSimple.LineTypeLine2;
            this.cb3rdLine.SelectedIndex = objSimple.LineTypeLine3;
            this.cb4thLine.SelectedIndex = objSimple.LineTypeLine4;
            this.cb5thLine.SelectedIndex = objSimple.LineTypeLine5;
            // Saved widths run from 1 to 5 and indexes from 0 to 4. Example: LineWidthLongTerm 3
            // selects index 2.
            this.cbbLongLineWidth.SelectedIndex = objSimple.LineWidthLongTerm - 1;
            this.cbbMidLineWidth.SelectedIndex = objSimple.LineWidthMidTerm - 1;
            this.cbbShortLineWidth.SelectedIndex = objSimple.LineWidthShortTerm - 1;
            // One direct call brings panel visibility and control height in line with the loaded
            // Checked value. Its null arguments are never read.
            ChkAdvanceSetting_CheckedChanged(null, null);
            chkAdvanceSetting.CheckedChanged += ChkAdvanceSetting_CheckedChanged;
        }

        /// <summary>
        /// controlの中にあるパラメータを取得
        /// </summary>
        /// <param name="objSimple"></param>
        public void saveDataToObject(cChartRSI objSimple)
        {
            // The period boxes are restored through CommonAction.textboxLeave with their
            // remembered text before double.Parse reads them below.
            this.txtShortTerm_Leave(null, null);
            this.txtMidTerm_Leave(null, null);
            this.txtLongTerm_Leave(null, null);
            objSimple.ToggShortTerm = this.cbxShortTerm.Checked;
            objSimple.ToggMidTerm = this.cbxMidTerm.Checked;
            objSimple.ToggLongTerm = this.cbxLongTerm.Checked;
            objSimple.ParamShortTerm = double.Parse(this.txtShortTerm.Text);
            objSimple.ParamMidTerm = double.Parse(this.txtMidTerm.Text);
            objSimple.ParamLongTerm = double.Parse(this.txtLongTerm.Text);
            objSimple.ColorShortTerm = this.colorShortTerm.BackColor;
            objSimple.ColorMidTerm = this.colorMidTerm.BackColor;
            objSimple.ColorLongTerm = this.colorLongTerm.BackColor;
            objSimple.LineShortTerm = this.cbShortTerm.SelectedIndex;
            objSimple.LineMidTerm = this.cbMidTerm.SelectedIndex;
            objSimple.LineLongTerm = this.cbLongTerm.SelectedIndex;

            objSimple.Show_advance_setting = this.chkAdvanceSetting.Checked;
            objSimple.Show_line1 = this.chkScale1stLine.Checked;
            objSimple.Show_line2 = this.chkScale2ndLine.Checked;
            objSimple.Show_line3 = this.chkScale3rdLine.Checked;
            objSimple.Show_line4 = this.chkScale4thLine.Checked;
            objSimple.Show_line5 = this.chkScale5thLine.Checked;
            // int.Parse here needs each level box to hold digits, so the Leave handlers run first
            // and restore a box that is left empty or zero.
            TxtScale1stLine_Leave(null, null);
            TxtScale2ndLine_Leave(null, null);
            TxtScale3rdLine_Leave(null, null);
            TxtScale4thLine_Leave(null, null);
            TxtScale5thLine_Leave(null, null);
            objSimple.ParamLine1 = int.Parse(this.txtScale1stLine.Text);
            objSimple.ParamLine2 = int.Parse(this.txtScale2ndLine.Text);
            objSimple.ParamLine3 = int.Parse(this.txtScale3rdLine.Text);
            objSimple.ParamLine4 = int.Parse(this.txtScale4thLine.Text);
            objSimple.ParamLine5 = int.Parse(this.txtScale5thLine.Text);
            objSimple.ColorLine1 = this.cp1stLine.SelectedColor;
            objSimple.ColorLine2 = this.cp2ndLine.SelectedColor;
            objSimple.ColorLine3 = this.cp3rdLine.SelectedColor;
            objSimple.ColorLine4 = this.cp4thLine.SelectedColor;
            objSimple.ColorLine5 = this.cp5thLine.SelectedColor;
            objSimple.LineTypeLine1 = this.cb1stLine.SelectedIndex;
            objSimple.LineTypeLine2 = this.cb2ndLine.SelectedIndex;
            objSimple.LineTypeLine3 = this.cb3rdLine.SelectedIndex;
            objSimple.LineTypeLine4 = this.cb4thLine.SelectedIndex;
            objSimple.LineTypeLine5 = this.cb5thLine.SelectedIndex;
            // The items are the LineWidthComboBoxItem instances added in ApplyLanguage. Saving
            // their LineWidth gives 1 to 5, which loadDataFromObject maps back by subtracting 1.
            objSimple.LineWidthLongTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbLongLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthMidTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbMidLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthShortTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbShortLineWidth.SelectedItem).LineWidth;
            // Carries the externally set visibility flag into the saved object.
            objSimple.VisibleChartRSI = this.VisibleChartRSI;
        }
        #endregion

        /// <summary>
        /// Shared KeyPress handler. The designer attaches it to all three period textboxes, not
        /// only the long-term one, and the constructor to the five level-line boxes.
        /// </summary>
        private void txtLongTerm_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonAction.insertNumber(sender, e);
        }

        /// <summary>
        /// Exposes the last non-empty, non-zero short-period text. Leave passes the field behind it
        /// to CommonAction.textboxLeave as the fallback.
        /// </summary>
        public string ShortTerm
        {
            get { return shortTerm; }
            set { shortTerm = value; }
        }

        /// <summary>
        /// Selecting everything on click lets a typed number replace the old one instead of being
        /// appended to it.
        /// </summary>
        private void txtShortTerm_Click(object sender, EventArgs e)
        {
            txtShortTerm.SelectAll();
        }

        public string Mid
        {
            get { return mid; }
            set { mid = value; }
        }

        private void txtMidTerm_Click(object sender, EventArgs e)
        {
            txtMidTerm.SelectAll();
        }

        public string LongTerm
        {
            get { return longTerm; }
            set { longTerm = value; }
        }

        private void txtLongTerm_Click(object sender, EventArgs e)
        {
            txtLongTerm.SelectAll();
        }

        #region changed data
        /// <summary>
        /// Same keep-then-cap pattern as the level-line boxes, but the cap is CommonValue.maxValue
        /// and the fallback is kept in shortTerm. Assigning the capped text re-enters this handler
        /// once.
        /// </summary>
        private void txtShortTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtShortTerm.Text != "" && int.Parse(txtShortTerm.Text) != 0)
            {
                this.ShortTerm = txtShortTerm.Text;
            }

            if (txtShortTerm.Text != "" && int.Parse(txtShortTerm.Text) > CommonValue.maxValue)
            {
                txtShortTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Mid-term version of the same pattern, keeping its fallback in mid.
        /// </summary>
        private void txtMidTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtMidTerm.Text != "" && int.Parse(txtMidTerm.Text) != 0)
            {
                this.Mid = txtMidTerm.Text;
            }

            if (txtMidTerm.Text != "" && int.Parse(txtMidTerm.Text) > CommonValue.maxValue)
            {
                txtMidTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Long-term version of the same pattern, keeping its fallback in longTerm.
        /// </summary>
        private void txtLongTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtLongTerm.Text != "" && int.Parse(txtLongTerm.Text) != 0)
            {
                this.LongTerm = txtLongTerm.Text;
            }

            if (txtLongTerm.Text != "" && int.Parse(txtLongTerm.Text) > CommonValue.maxValue)
            {
                txtLongTerm.Text = CommonValue.maxValue.ToString();
            }
        }
        #endregion

        #region 「抔粤」と「0」と「挽粤」を入れないようにする ShortTerm, MidTerm, LongTerm
        /// <summary>
        /// Passes the box and its last non-zero text to the shared CommonAction.textboxLeave.
        /// saveDataToObject also calls this directly before parsing.
        /// </summary>
        private void txtShortTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtShortTerm, this.shortTerm);
        }

        /// <summary>
        /// Same delegation for the mid-term box, with the fallback kept in mid.
        /// </summary>
        private void txtMidTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtMidTerm, this.mid);
        }

        /// <summary>
        /// Same delegation for the long-term box, with the fallback kept in longTerm.
        /// </summary>
        private void txtLongTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtLongTerm, this.longTerm);
        }
        #endregion
    }
}
