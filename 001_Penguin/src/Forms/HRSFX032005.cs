/*
 * Edits the display options of one chart form and can copy them to other charts. The constructor
 * keeps the parent chart form. The Load handler fills control texts from the resource manager, and
 * init copies the parent's OtherChartSetting into the controls. Decide writes the controls back
 * through ApplySettingToChart, which also makes the chart update and redraw. Apply-to-all sends
 * the same values to every open, non-minimized chart in the workspace. A shared counter, numEnter,
 * decides whether the comment checkbox's custom Paint handler draws, erases or skips its focus
 * rectangle.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using System;
using Penguin.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using Penguin.Languages;
using Penguin.Controls;

namespace Penguin.Forms
{
    /// <summary>
    /// チャートformのオプション設定
    /// </summary>
    public partial class HRSFX032005 : Penguin.Dialogs.MasterDialog
    {
        /// <summary>
        /// The chart form whose OtherChartSetting init reads and Decide writes back and refreshes.
        /// </summary>
        private HRSFX032000 m_frmParent;
        /// <summary>
        /// Read only by cbxDisplayComment_Paint. At 0 or 1 the rectangle is drawn, at 3 it is
        /// overdrawn in the back color, and at 2 or above 3 nothing is drawn. The comment
        /// checkbox's Enter handler increments it, and every other Enter handler sets it to 3.
        /// </summary>
        private int numEnter = 0;

        /// <summary>
        /// InitializeComponent must run first because every later line touches controls it creates.
        /// The theme is applied here, before Load sets texts and values.
        /// </summary>
        public HRSFX032005(HRSFX032000 _parent)
        {
            InitializeComponent();
            this.m_frmParent = _parent;
            this.setupControlsEN();
            this.SetTextStyle();
            // Default only: init in Load checks the radio button that the stored CurrentRateType
            // selects.
            radCurrentRate_NormalDisplay.Checked = true;
            cbxDisplayPriceAtTurningPoint.CheckedChanged += cbxDisplayPriceAtTurningPoint_CheckedChanged;
            chkTurningPointAlert.CheckedChanged += chkTurningPointAlert_CheckedChanged;
            cbxDisplayPositionInfo.Enter += cbxDisplayPositionInfo_Enter;
        }

        private void cbxDisplayPositionInfo_Enter(object sender, EventArgs e)
        {
            // Sets 3 so the next Paint of the comment checkbox erases its rectangle once focus has
            // moved here.
            numEnter = 3;
        }

        /// <summary>
        /// Keeps the rule that the alert option cannot stay checked while price-at-turning-point is
        /// off. Setting Checked false raises this event again, but then the condition is false, so
        /// it stops.
        /// </summary>
        private void chkTurningPointAlert_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTurningPointAlert.Checked && !cbxDisplayPriceAtTurningPoint.Checked)
            {
                chkTurningPointAlert.Checked = false;
            }
        }

        /// <summary>
        /// Unchecking price also clears the alert option. Checking price again leaves alert
        /// unchecked for the user to choose.
        /// </summary>
        private void cbxDisplayPriceAtTurningPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxDisplayPriceAtTurningPoint.Checked)
            {
                chkTurningPointAlert.Checked = false;
            }
        }

        /// <summary>
        /// Sets the theme font on the form's direct children only. The checkboxes inside
        /// gbMainContent inherit it through the ambient Font property, because none of them sets
        /// its own Font.
        /// </summary>
        private void SetTextStyle()
        {
            Font font = ThemeManager.GetInstance().textFont;

            foreach (Control c in this.Controls)
            {
                c.Font = font;
            }

            btnDecide.EnableFocus = true;
            btnCancel.EnableFocus = true;
        }

        /// <summary>
        /// Base setup runs first and the theme colors come after it. Controls inside gbMainContent
        /// that set no ForeColor inherit the text color from it.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();

            gbMainContent.ForeColor = ThemeManager.GetInstance().textColor; //文字色
            BackColor = ThemeManager.GetInstance().backColor;
        }

        /// <summary>
        /// Bound to the form's Load event. Texts come from rm with the dialog's culture, init then
        /// loads the values, and the tooltips follow the workspace setting.
        /// </summary>
        void HRSFX037000_Load(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle; //フォームの枠を固定された細い線

            cbxDisplayComment.Text = rm.GetString("090.st870",_culInfo);
            cbxDisplayAlert.Text = rm.GetString("090.st930",_culInfo);
            cbxDisplayPosition.Text = rm.GetString("090.st931",_culInfo);
            cbxDisplayOpenOrder.Text = rm.GetString("090.st936",_culInfo);
            cbxDisplayCloseOrder.Text = rm.GetString("090.st937",_culInfo);
            cbxDisplayPriceAtTurningPoint.Text = rm.GetString("090.st938",_culInfo);

            chkTurningPointAlert.Text = rm.GetString("090.st939", _culInfo);
            cbxDisplayCurrentRate.Text = rm.GetString("090.st940",_culInfo);
            cbxDisplayPositionInfo.Text = rm.GetString("090.st670",_culInfo);
            btnDecide.Text = rm.GetString("090.st510",_culInfo);
            btnCancel.Text = rm.GetString("090.st511",_culInfo);
            btnApplyToAllDisplayedChart.Text = rm.GetString("090.st941",_culInfo);
            lblDisplaySide.Text = rm.GetString("090.st660",_culInfo);
            radLeft.Text = rm.GetString("090.st661",_culInfo);
            radRight.Text = rm.GetString("090.st662",_culInfo);
            chkDisplayTopRate.Text = rm.GetString("090.st663",_culInfo);
            chkMenuLine.Text = rm.GetString("090.st664",_culInfo);
            chkDisplayBottomRate.Text = rm.GetString("090.st665",_culInfo);
            chkDisplayHorizontalScrollbar.Text = rm.GetString("090.st666",_culInfo);
            // The resource text is used as a format string, with Environment.NewLine as argument
            // {0}, so the label can break across the two-line height the designer gives it.
            chkKeepTimeAxis.Text = String.Format(rm.GetString("090.st667",_culInfo),Environment.NewLine);
            this.Text = rm.GetString("090.st512",_culInfo);
            radCurrentRate_NormalDisplay.Text = rm.GetString("090.st950", _culInfo) ;
            radCurrentRate_NormalBIDASKDisplay.Text = rm.GetString("090.st951", _culInfo) ;
            radCurrentRate_IconBIDASKDisplay.Text = rm.GetString("090.st952", _culInfo) ;
            // The top and bottom panels reuse the keys of the position-info side label and radio
            // buttons.
            lblTopRateDisplaySide.Text = rm.GetString("090.st660", _culInfo);
            radTopRateLeft.Text = rm.GetString("090.st661", _culInfo);
            radTopRateRight.Text = rm.GetString("090.st662", _culInfo);
            lblBottomRateDisplaySide.Text = rm.GetString("090.st660", _culInfo);
            radBottomRateLeft.Text = rm.GetString("090.st661", _culInfo);
            radBottomRateRight.Text = rm.GetString("090.st662", _culInfo);
            init();
            Tooltip(Workspace.TooltipVisible);

            //set panel border
            this.gbMainContent.Paint += new PaintEventHandler(this.GbMainContent_Paint);

            // Attached after init, so init's assignment to cbxDisplayCurrentRate does not fire it.
            // That is why init disables the three radio buttons itself.
            this.cbxDisplayCurrentRate.CheckedChanged += new EventHandler(this.CbxDisplayCurrentRate_CheckedChanged);
        }

        /// <summary>
        /// The three display-type radio buttons follow the current-rate checkbox. Disabling them
        /// keeps their selection, and ApplySettingToChart still saves that selection.
        /// </summary>
        private void CbxDisplayCurrentRate_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDisplayCurrentRate.Checked)
            {
                radCurrentRate_NormalDisplay.Enabled = true;
                radCurrentRate_NormalBIDASKDisplay.Enabled = true;
                radCurrentRate_IconBIDASKDisplay.Enabled = true;
            }
            else
            {
                radCurrentRate_NormalDisplay.Enabled = false;
                radCurrentRate_NormalBIDASKDisplay.Enabled = false;
                radCurrentRate_IconBIDASKDisplay.Enabled = false;
            }
        }

        private void GbMainContent_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            FormHelper.DrawPanelBorder(sender, e);
        }

        /// <summary>
        /// Copies every stored option into the controls. Side values are 0 for left and anything
        /// else for right, so 0 checks Left while 1 or 7 checks Right. Saving writes only 0 or 1
        /// back.
        /// </summary>
        private void init()
        {
            cbxDisplayComment.Checked = m_frmParent.OtherChartSetting.IsCommentDisplay;
            cbxDisplayAlert.Checked = m_frmParent.OtherChartSetting.IsAlertDisplay;
            cbxDisplayPosition.Checked = m_frmParent.OtherChartSetting.IsPositionDisplay;
            cbxDisplayOpenOrder.Checked = m_frmParent.OtherChartSetting.IsOpenOrderDisplay;
            cbxDisplayCloseOrder.Checked = m_frmParent.OtherChartSetting.IsCloseOrderDisplay;
            cbxDisplayPriceAtTurningPoint.Checked = m_frmParent.OtherChartSetting.IsPriceAtTurningPointDisplay;
            cbxDisplayCurrentRate.Checked = m_frmParent.OtherChartSetting.IsCurrentRateDisplay;
            chkTurningPointAlert.Checked = m_frmParent.OtherChartSetting.IsTurningPointAlertDisplay;
            cbxDisplayPositionInfo.Checked = m_frmParent.OtherChartSetting.IsPositionInfoDisplay;
            radLeft.Checked = m_frmParent.OtherChartSetting.PositionSide == 0 ? true : false;
            radRight.Checked = radLeft.Checked ? false : true;
            chkMenuLine.Checked = m_frmParent.OtherChartSetting.IsMenuLineDisplay;
            chkDisplayTopRate.Checked = m_frmParent.OtherChartSetting.IsTopRateDisplay;
            chkDisplayBottomRate.Checked = m_frmParent.OtherChartSetting.IsBottomRateDisplay;
            chkDisplayHorizontalScrollbar.Checked = m_frmParent.OtherChartSetting.IsHorizontalScrollbarDisplay;
            chkKeepTimeAxis.Checked = m_frmParent.OtherChartSetting.IsKeepTimeAxis;
            radBottomRateLeft.Checked = m_frmParent.OtherChartSetting.BottomRatePosition == 0 ? true : false;
            radBottomRateRight.Checked = radBottomRateLeft.Checked ? false : true;
            radTopRateLeft.Checked = m_frmParent.OtherChartSetting.TopRatePosition == 0 ? true : false;
            radTopRateRight.Checked = radTopRateLeft.Checked ? false : true;
            // 1 selects Normal and 2 selects NormalBidAsk. Any other value, 0 included, falls
            // through to IconBidAsk.
            if (m_frmParent.OtherChartSetting.CurrentRateType == (int)CurrentRateDisplay.Normal)
            {
                radCurrentRate_NormalDisplay.Checked = true;
            }
            else if (m_frmParent.OtherChartSetting.CurrentRateType == (int)CurrentRateDisplay.NormalBidAsk)
            {
                radCurrentRate_NormalBIDASKDisplay.Checked = true;
            }
            else
            {
                radCurrentRate_IconBIDASKDisplay.Checked = true;
            }

            // Sets the initial disabled state that CbxDisplayCurrentRate_CheckedChanged keeps
            // later.
            if (!cbxDisplayCurrentRate.Checked)
            {
                radCurrentRate_NormalDisplay.Enabled = false;
                radCurrentRate_NormalBIDASKDisplay.Enabled = false;
                radCurrentRate_IconBIDASKDisplay.Enabled = false;
            }
            // Asks for focus on the first checkbox. When it is entered, its Enter handler
            // increments numEnter.
            cbxDisplayComment.Focus();
        }

        /// <summary>
        /// Applies the options to the parent chart only. Setting DialogResult then ends the dialog
        /// when it is shown modally.
        /// </summary>
        private void btnDecide_Click(object sender, EventArgs e)
        {
            ApplySettingToChart(m_frmParent);

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes each control into chartForm.OtherChartSetting. Left maps to 0, right to 1, and
        /// the current-rate type is checked in the order Normal, NormalBidAsk, then anything else
        /// as IconBidAsk. The four chart calls that follow then run in a fixed order.
        /// </summary>
        private void ApplySettingToChart(HRSFX032000 chartForm)
        {
            chartForm.OtherChartSetting.IsCommentDisplay = cbxDisplayComment.Checked;
            chartForm.OtherChartSetting.IsAlertDisplay = cbxDisplayAlert.Checked;
            chartForm.OtherChartSetting.IsPositionDisplay = cbxDisplayPosition.Checked;
            chartForm.OtherChartSetting.IsOpenOrderDisplay = cbxDisplayOpenOrder.Checked;
            chartForm.OtherChartSetting.IsCloseOrderDisplay = cbxDisplayCloseOrder.Checked;
            chartForm.OtherChartSetting.IsPriceAtTurningPointDisplay = cbxDisplayPriceAtTurningPoint.Checked;
            chartForm.OtherChartSetting.IsCurrentRateDisplay = cbxDisplayCurrentRate.Checked;
            chartForm.OtherChartSetting.IsTurningPointAlertDisplay = chkTurningPointAlert.Checked;
            chartForm.OtherChartSetting.IsPositionInfoDisplay = cbxDisplayPositionInfo.Checked;
            chartForm.OtherChartSetting.PositionSide = radLeft.Checked ? 0 : 1;
            chartForm.OtherChartSetting.IsMenuLineDisplay = chkMenuLine.Checked;
            chartForm.OtherChartSetting.IsTopRateDisplay = chkDisplayTopRate.Checked;
            chartForm.OtherChartSetting.IsBottomRateDisplay = chkDisplayBottomRate.Checked;
            chartForm.OtherChartSetting.IsHorizontalScrollbarDisplay = chkDisplayHorizontalScrollbar.Checked;
            chartForm.OtherChartSetting.TopRatePosition = radTopRateLeft.Checked == true ? 0 : 1;
            chartForm.OtherChartSetting.BottomRatePosition = radBottomRateLeft.Checked == true ? 0 : 1;
            chartForm.OtherChartSetting.IsKeepTimeAxis = chkKeepTimeAxis.Checked;
            if (radCurrentRate_NormalDisplay.Checked)
            {
                chartForm.OtherChartSetting.CurrentRateType = (int)CurrentRateDisplay.Normal;
            }
            else if (radCurrentRate_NormalBIDASKDisplay.Checked)
            {
                chartForm.OtherChartSetting.CurrentRateType = (int)CurrentRateDisplay.NormalBidAsk;
            }
            else
            {
                chartForm.OtherChartSetting.CurrentRateType = (int)CurrentRateDisplay.IconBidAsk;
            }

            // Settings are pushed first, then the header text, then the chart is redrawn and
            // refreshed, so each step sees the values already written above.
            chartForm.otherChartSettingUpdate();
            chartForm.UpdateHeaderText();
            chartForm.DoDrawStdChart();
            chartForm.DoRefresh();
        }

        /// <summary>
        /// No settings are written on this path, so the chart keeps what it had before the dialog
        /// opened.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Walks every chart form in the workspace collection. A chart is skipped if it is not
        /// Open. An attached chart is skipped if its tab state is MINIMIZE, and a detached chart is
        /// skipped if its window is minimized. The parent gets the values only if it passes the
        /// same checks.
        /// </summary>
        private void btnApplyToAlldisplayedChart_Click(object sender, EventArgs e)
        {
            List<HRSFX032000> chartFormList = Workspace.Current.HRSFX032000Collection;
            for (int i = 0; i < chartFormList.Count; i++)
            {
                if (chartFormList[i].FormState == Penguin.Forms.FormState.Open)
                {
                    if (chartFormList[i].IsAttached && chartFormList[i].AttachedState !=
                        (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                    {
                        ApplySettingToChart(chartFormList[i]);
                    }
                    else if (!chartFormList[i].IsAttached &&
                        chartFormList[i].WindowState != FormWindowState.Minimized)
                    {
                        ApplySettingToChart(chartFormList[i]);
                    }
                }
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// チャートオプション画面を閉じた時に呼ばれる関数
        /// Grを破棄する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HRSFX032005_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Releases whatever graphics and pen the last Paint of the comment checkbox left in
            // these fields. Both stay null if it never painted.
            if (this.gr != null)
            {
                this.gr.Dispose();
            }
            if (this.borderPen != null)
            {
                this.borderPen.Dispose();
            }
        }

        public override void Tooltip(bool enable)
        {
            // A new ToolTip is built on each call. Delays are in milliseconds: 5000 shown, 1000
            // before first show, 500 between controls. ShowAlways lets tips appear when the form
            // is inactive.
            System.Windows.Forms.ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 1000;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;

            base.Tooltip(enable);
            if (enable)
            {
                tip.SetToolTip(this.cbxDisplayComment, rm.GetString("090.st900",_culInfo));
                tip.SetToolTip(this.cbxDisplayAlert, rm.GetString("090.st940",_culInfo));
                tip.SetToolTip(this.cbxDisplayPosition, rm.GetString("090.st960",_culInfo));
                tip.SetToolTip(this.cbxDisplayOpenOrder, rm.GetString("090.st980",_culInfo));
                tip.SetToolTip(this.cbxDisplayCloseOrder, rm.GetString("090.st000",_culInfo));
                tip.SetToolTip(this.cbxDisplayPriceAtTurningPoint, rm.GetString("090.st020",_culInfo));
                tip.SetToolTip(this.cbxDisplayCurrentRate, rm.GetString("090.st015",_culInfo));
                tip.SetToolTip(this.chkTurningPointAlert, rm.GetString("090.st011",_culInfo));
                tip.SetToolTip(this.cbxDisplayPositionInfo, rm.GetString("090.st672", _culInfo));
                tip.SetToolTip(this.btnApplyToAllDisplayedChart, rm.GetString("090.st685",_culInfo)); //現在表示している全チャートに適用する
            }
            else
            {
                // Empty strings clear the tips for the same ten controls that the enabled branch
                // sets.
                tip.SetToolTip(this.cbxDisplayComment, "");
                tip.SetToolTip(this.cbxDisplayAlert, "");
                tip.SetToolTip(this.cbxDisplayPosition, "");
                tip.SetToolTip(this.cbxDisplayOpenOrder, "");
                tip.SetToolTip(this.cbxDisplayCloseOrder,"");
                tip.SetToolTip(this.cbxDisplayPriceAtTurningPoint, "");
                tip.SetToolTip(this.cbxDisplayCurrentRate, "");
                tip.SetToolTip(this.chkTurningPointAlert, "");
                tip.SetToolTip(this.cbxDisplayPositionInfo, "");
                tip.SetToolTip(this.btnApplyToAllDisplayedChart, ""); //現在表示している全チャートに適用する
            }
        }

        #region チェックボックスまわり
        /// <summary>
        /// 1度目のEnter時にはチェックBoxの枠は表示せず、マウスオーバーの場合は表示するようにする
        /// チェックBox内にマウスオーバー後も、キーボードでフォーカスを変更できるようにPaintイベントで描画
        /// </summary>
        //チャート内コメント
        private void cbxDisplayComment_Paint(object sender, PaintEventArgs e)
        {
            // Measures the label text and anchors the rectangle from the checkbox's right edge.
            // Example: width 124 and text measured 100×13 give leftPoint 24, so r2 is (20, 0, 98,
            // 13).
            gr = e.Graphics;
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            //幅と高さの情報を取得する
            SizeF measureString = gr.MeasureString(cbxDisplayComment.Text, cbxDisplayComment.Font);
            int strWidth = (int)measureString.Width;
            int strHeight = (int)measureString.Height;

            //左点を取得する
            int leftPoint = cbxDisplayComment.Width - strWidth;

            gr = e.Graphics;
            r2 = new System.Drawing.Rectangle(leftPoint - 4, 0, strWidth - 2, strHeight);

            // A solid black rectangle is drawn first and a light dotted one over it, which gives a
            // dotted focus frame. At 3 the same rectangle is painted in the form's back color to
            // erase it.
            if (numEnter < 2)
            {
                //実線を表示する
                this.borderPen = new Pen(Color.Black, 1.5f); //作成する四角形のPen色を作成
                this.borderPen.DashStyle = DashStyle.Solid;
                gr.DrawRectangle(this.borderPen, r2);

                //点線を表示する
                this.borderPen = new Pen(ColorTranslator.FromHtml("#eeeeee"), 1.25f); //作成する四角形のPen色を作成
                this.borderPen.DashStyle = DashStyle.Dot;
                gr.DrawRectangle(this.borderPen, r2);
            }
            else if (numEnter == 3)
            {
                //入力郡の背景色で上書きする
                this.borderPen = new Pen(this.BackColor, 1.25f); //作成する四角形のPen色を作成
                this.borderPen.DashStyle = DashStyle.Solid;
                gr.DrawRectangle(this.borderPen, r2);
            }
        }
        private void cbxDisplayComment_Enter(object sender, EventArgs e)
        {
            // The first entry moves 0 to 1 and the frame is drawn. A second entry moves 1 to 2,
            // and an entry after focus elsewhere moves 3 to 4, and in both cases Paint draws
            // nothing.
            numEnter++;
        }
        //アラート表示
        private void cbxDisplayAlert_Enter(object sender, EventArgs e)
        {
            // Moving focus here sets 3, so the comment checkbox's next Paint erases its frame. The
            // other Enter handlers below do the same for their checkboxes.
            numEnter = 3;
        }
        //アラート発生時表示
        private void chkTurningPointAlert_Enter(object sender, EventArgs e)
        {
            numEnter = 3;
        }
        //ポジション表示
        private void cbxDisplayPosition_Enter(object sender, EventArgs e)
        {
            numEnter = 3;
        }
        //新規発注表示
        private void cbxDisplayOpenOrder_Enter(object sender, EventArgs e)
        {
            numEnter = 3;
        }
        //決済発注表示
        private void cbxDisplayCloseOrder_Enter(object sender, EventArgs e)
        {
            numEnter = 3;
        }
        //ポジション発効相場表示
        private void cbxDisplayPriceAtTurningPoint_Enter(object sender, EventArgs e)
        {
            numEnter = 3;
        }
        //直近レート表示
        private void cbxDisplayCurrentRate_Enter(object sender, EventArgs e)
        {
            numEnter = 3;
        }
        #endregion
    }
}
