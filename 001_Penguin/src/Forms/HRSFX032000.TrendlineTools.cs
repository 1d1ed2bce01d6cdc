/*
 * Builds and runs the trend-line toolbar of the HRSFX032000 chart form. InitTrendlineTool fills
 * four parallel image lists by theme, styles the magnet button and twelve tool buttons, and wires
 * them to shared mouse handlers. Those lists, the buttons list and trendLineIndex share one
 * layout: position i in each list belongs to buttons[i], and trendLineIndex holds i + 1 for the
 * selected tool. TrendLineTools_Click switches the selected tool, opens the line editor or the
 * detached HRSFX033000 dialog, or asks to delete all drawings, and reports changes through
 * EventCentral. ArrangeControlsFromTrendlineToolSetting rebuilds the panel in the order stored in
 * TrendlineToolDisplaySetting.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using Penguin.Languages;
using Penguin.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO.Compression;
using System.Resources;
using System.Runtime.Remoting;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Management;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Penguin.Forms {
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate {

        /// <summary>
        /// Must run before any of the handlers below, since they index buttons and the image lists
        /// this method fills. It ends by filling the line-type combo box, attaching its handler and
        /// laying the panel out from the saved setting, in that order.
        /// </summary>
        private void InitTrendlineTool()
        {
            // The order here is the index contract for the whole file: buttons[i] uses entry i of
            // every image list, buttonNames[i] and tooltips[i], and is the selected tool when
            // trendLineIndex equals i + 1. Example: btnFibo is buttons[4], so choosing it sets
            // trendLineIndex to 5.
            buttons = new List<System.Windows.Forms.Button>();
            buttons.Add(btnCopy);
            buttons.Add(btnStraigh);
            buttons.Add(btnHorizontal);
            buttons.Add(btnVertical);
            buttons.Add(btnFibo);
            buttons.Add(btnFiboExpansion);
            buttons.Add(btnFibo2);
            buttons.Add(btnMode);
            buttons.Add(btnCancel);
            buttons.Add(btnDeleteAll);
            buttons.Add(btnEditType);
            buttons.Add(btnSeparate);

            // A _theme of 0 loads the blue image set; any other value loads the white set. Both
            // branches add entries in the same order, so indices stay the same across themes.
            if (_theme == 0)
            {
                // Each list is created only when null and then appended to, so the twelve entries
                // land at indices 0 to 11 only when the list starts empty.
                if (trendlineOn == null)
                {
                    trendlineOn = new List<Image>();
                }
                // trendlineOn holds the idle image of each tool; the handlers show it on every
                // button that is not the selected tool.
                trendlineOn.Add(Resources.linecopy_blue);
                trendlineOn.Add(Resources.trendline_blue);
                trendlineOn.Add(Resources.borderline_blue);
                trendlineOn.Add(Resources.straightline_blue);
                trendlineOn.Add(Resources.fibonacci_retrace_blue);
                trendlineOn.Add(Resources.fibonacci_expan_blue);
                trendlineOn.Add(Resources.fibonacci_fans_blue);
                trendlineOn.Add(Resources.cursor_blue);
                trendlineOn.Add(Resources.eraser_blue);

                if (trendlineOff == null)
                {
                    trendlineOff = new List<Image>();
                }
                // trendlineOff holds the images with the on suffix; TrendLineTools_Click and
                // TrendLineTools_MouseUp show them on the button whose 1-based position equals
                // trendLineIndex.
                trendlineOff.Add(Resources.linecopy_on_blue);
                trendlineOff.Add(Resources.trendline_on_blue);
                trendlineOff.Add(Resources.borderline_on_blue);
                trendlineOff.Add(Resources.straightline_on_blue);
                trendlineOff.Add(Resources.fibonacci_retrace_on_blue);
                trendlineOff.Add(Resources.fibonacci_expan_on_blue);
                trendlineOff.Add(Resources.fibonacci_fans_on_blue);
                trendlineOff.Add(Resources.cursor_on_blue);
                trendlineOff.Add(Resources.eraser_on_blue);

                if (trendlineClick == null)
                {
                    trendlineClick = new List<Image>();
                }
                // trendlineClick is the pressed image that TrendLineTools_MouseDown shows on a
                // button that is not the selected tool.
                trendlineClick.Add(Resources.linecopy_click_blue);
                trendlineClick.Add(Resources.trendline_click_blue);
                trendlineClick.Add(Resources.borderline_click_blue);
                trendlineClick.Add(Resources.straightline_click_blue);
                trendlineClick.Add(Resources.fibonacci_retrace_click_blue);
                trendlineClick.Add(Resources.fibonacci_expan_click_blue);
                trendlineClick.Add(Resources.fibonacci_fans_click_blue);
                trendlineClick.Add(Resources.cursor_click_blue);
                trendlineClick.Add(Resources.eraser_click_blue);

                if (trendlineOnClick == null)
                {
                    trendlineOnClick = new List<Image>();
                }
                // trendlineOnClick is the pressed image that TrendLineTools_MouseDown shows on the
                // button that is already the selected tool.
                trendlineOnClick.Add(Resources.linecopy_on_click_blue);
                trendlineOnClick.Add(Resources.trendline_on_click_blue);
                trendlineOnClick.Add(Resources.borderline_on_click_blue);
                trendlineOnClick.Add(Resources.straightline_on_click_blue);
                trendlineOnClick.Add(Resources.fibonacci_retrace_on_click_blue);
                trendlineOnClick.Add(Resources.fibonacci_expan_on_click_blue);
                trendlineOnClick.Add(Resources.fibonacci_fans_on_click_blue);
                trendlineOnClick.Add(Resources.cursor_on_click_blue);
                trendlineOnClick.Add(Resources.eraser_on_click_blue);

                // The delete-all entry (index 9) uses the same image in the idle, selected and
                // selected-pressed lists, so that button never looks selected; only its plain
                // pressed image differs.
                trendlineOn.Add(Resources.lineclear_blue);
                trendlineOff.Add(Resources.lineclear_blue);
                trendlineClick.Add(Resources.lineclear_click_blue);
                trendlineOnClick.Add(Resources.lineclear_blue);

                // The line-setting entry (index 11 in trendLineIndex terms) has distinct idle and
                // selected images, because opening the line editor marks this button as the
                // selected tool.
                trendlineOn.Add(Resources.linechange_blue);
                trendlineOff.Add(Resources.linechange_on_blue);
                trendlineClick.Add(Resources.linechange_click_blue);
                trendlineOnClick.Add(Resources.linechange_on_click_blue);

                // The separation entry (index 11, btnSeparate) also reuses one image for idle and
                // selected, as its click opens a dialog and does not change trendLineIndex.
                trendlineOn.Add(Resources.deattach_trend_blue);
                trendlineOff.Add(Resources.deattach_trend_blue);
                trendlineClick.Add(Resources.deattach_trend_click_blue);
                trendlineOnClick.Add(Resources.deattach_trend_blue);
            }
            else
            {
                // Same twelve entries in the same order as the blue branch, using the white
                // images.
                if (trendlineOn == null)
                {
                    trendlineOn = new List<Image>();
                }
                trendlineOn.Add(Resources.linecopy_white);
                trendlineOn.Add(Resources.trendline_white);
                trendlineOn.Add(Resources.borderline_white);
                trendlineOn.Add(Resources.straightline_white);
                trendlineOn.Add(Resources.fibonacci_retrace_white);
                trendlineOn.Add(Resources.fibonacci_expan_white);
                trendlineOn.Add(Resources.fibonacci_fans_white);
                trendlineOn.Add(Resources.cursor_white);
                trendlineOn.Add(Resources.eraser_white);

                if (trendlineOff == null)
                {
                    trendlineOff = new List<Image>();
                }
                trendlineOff.Add(Resources.linecopy_on_white);
                trendlineOff.Add(Resources.trendline_on_white);
                trendlineOff.Add(Resources.borderline_on_white);
                trendlineOff.Add(Resources.straightline_on_white);
                trendlineOff.Add(Resources.fibonacci_retrace_on_white);
                trendlineOff.Add(Resources.fibonacci_expan_on_white);
                trendlineOff.Add(Resources.fibonacci_fans_on_white);
                trendlineOff.Add(Resources.cursor_on_white);
                trendlineOff.Add(Resources.eraser_on_white);

                if (trendlineClick == null)
                {
                    trendlineClick = new List<Image>();
                }
                trendlineClick.Add(Resources.linecopy_click_white);
                trendlineClick.Add(Resources.trendline_click_white);
                trendlineClick.Add(Resources.borderline_click_white);
                trendlineClick.Add(Resources.straightline_click_white);
                trendlineClick.Add(Resources.fibonacci_retrace_click_white);
                trendlineClick.Add(Resources.fibonacci_expan_click_white);
                trendlineClick.Add(Resources.fibonacci_fans_click_white);
                trendlineClick.Add(Resources.cursor_click_white);
                trendlineClick.Add(Resources.eraser_click_white);

                if (trendlineOnClick == null)
                {
                    trendlineOnClick = new List<Image>();
                }
                trendlineOnClick.Add(Resources.linecopy_on_click_white);
                trendlineOnClick.Add(Resources.trendline_on_click_white);
                trendlineOnClick.Add(Resources.borderline_on_click_white);
                trendlineOnClick.Add(Resources.straightline_on_click_white);
                trendlineOnClick.Add(Resources.fibonacci_retrace_on_click_white);
                trendlineOnClick.Add(Resources.fibonacci_expan_on_click_white);
                trendlineOnClick.Add(Resources.fibonacci_fans_on_click_white);
                trendlineOnClick.Add(Resources.cursor_on_click_white);
                trendlineOnClick.Add(Resources.eraser_on_click_white);

                trendlineOn.Add(Resources.lineclear_white);
                trendlineOff.Add(Resources.lineclear_white);
                trendlineClick.Add(Resources.lineclear_click_white);
                trendlineOnClick.Add(Resources.lineclear_white);

                trendlineOn.Add(Resources.linechange_white);
                trendlineOff.Add(Resources.linechange_on_white);
                trendlineClick.Add(Resources.linechange_click_white);
                trendlineOnClick.Add(Resources.linechange_on_click_white);

                trendlineOn.Add(Resources.deattach_trend_white);
                trendlineOff.Add(Resources.deattach_trend_white);
                trendlineClick.Add(Resources.deattach_trend_click_white);
                trendlineOnClick.Add(Resources.deattach_trend_white);
            }

            // The form background follows ThemeManager, the same source as the magnet images
            // below.
            this.BackColor = ThemeManager.GetInstance().BackColor;

            // Tooltip texts for the magnet and tool buttons are read from the HRSFX033000
            // resources in the form's culture _culInfo.
            ResourceManager _rm = new ResourceManager(typeof(Penguin.Languages.HRSFX033000));
            // btnMagnet is not in buttons, so it sits at x = 1 and the tool buttons start one
            // 23-pixel step further right.
            this.btnMagnet.Location = new System.Drawing.Point(1, 0);
            this.btnMagnet.Size = new System.Drawing.Size(19, 19);
            this.btnMagnet.Margin = new System.Windows.Forms.Padding(0, 1, 3, 0);
            // The button starts with the off image; btnMagnet_Click swaps between ThemeManager's
            // on and off images on each toggle.
            this.btnMagnet.BackgroundImage = ThemeManager.GetInstance().MagnetOffImage;
            this.btnMagnet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMagnet.FlatAppearance.BorderSize = 0;
            // An alpha of 0 makes the flat border invisible, and the transparent hover and press
            // colours leave only the background image to show button state.
            this.btnMagnet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.btnMagnet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMagnet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMagnet.Name = Define.BDS_NAME_BTN_MAGNET;
            this.btnMagnet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.trendlinePanel.Controls.Add(btnMagnet);
            tipFormChart.SetToolTip(btnMagnet, _rm.GetString(Penguin.Languages.HRSFX033000.str_MagnetMode, _culInfo));
            // The magnet has its own toggle handler and none of the shared MouseDown, MouseUp or
            // Click handlers, so it never takes part in trendLineIndex.
            this.btnMagnet.Click += new EventHandler(btnMagnet_Click);

            // The bound is trendlineOn.Count - 1, so with twelve images this loop sets up
            // buttons[0] to buttons[10] and leaves the last entry, btnSeparate, to the block after
            // it.
            for (int i = 0; i < trendlineOn.Count - 1; i++)
            {
                // Buttons are spaced 23 pixels apart (19 wide plus a 4-pixel gap) after the magnet
                // slot. Example: when numOfButton is 0 the x position is 1 + 0 + 23 = 24; when it
                // is 3 it is 1 + 69 + 23 = 93.
                buttons[i].Location = new System.Drawing.Point(1 + (numOfButton * 23) + 23, 0);
                buttons[i].Size = new System.Drawing.Size(19, 19);
                buttons[i].Margin = new System.Windows.Forms.Padding(0, 1, 3, 0);
                // The image index comes from numOfButton, not from i, so the two stay in step only
                // while numOfButton advances once per pass as it does below.
                buttons[i].BackgroundImage = trendlineOn[numOfButton];
                buttons[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                buttons[i].FlatAppearance.BorderSize = 0;
                buttons[i].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                buttons[i].FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
                buttons[i].FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                // The assigned name is what all three shared handlers compare to find a button's
                // index, so each entry of buttonNames has to differ from the others.
                buttons[i].Name = buttonNames[i];
                buttons[i].BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

                this.trendlinePanel.Controls.Add(buttons[i]);
                tipFormChart.SetToolTip(buttons[i], _rm.GetString(tooltips[i], _culInfo));

                // All tool buttons share these three handlers, which work out which tool was
                // pressed from the sender's Name.
                buttons[i].Click += new EventHandler(TrendLineTools_Click);
                buttons[i].MouseDown += new MouseEventHandler(TrendLineTools_MouseDown);
                buttons[i].MouseUp += new MouseEventHandler(TrendLineTools_MouseUp);
                // After the loop numOfButton has grown by one per button set up, and the block
                // below uses it again as the image index for the last button.
                numOfButton++;
            }

            // These three controls are placed at the origin first, so lineTypeComboBox.Right below
            // is simply its width.
            colorPanel1.Location = new Point(0, 0);
            thicknessNumbericUD.Location = new Point(0, 0);
            lineTypeComboBox.Location = new Point(0, 0);

            if (trendlineOn.Count > 0)
            {
                // btnSeparate is placed after the line-type combo box rather than in the 23-pixel
                // row. Example: with a combo box 80 pixels wide at x = 0, the button lands at x =
                // 80 + 3 = 83.
                buttons[trendlineOn.Count - 1].Location = new System.Drawing.Point(this.lineTypeComboBox.Right + 3, 0);
                buttons[trendlineOn.Count - 1].Size = new System.Drawing.Size(19, 19);
                buttons[trendlineOn.Count - 1].Margin = new System.Windows.Forms.Padding(0, 1, 3, 0);
                // The image again comes from numOfButton as it stands after the loop; when
                // numOfButton started at 0 that is 11, the separation image.
                buttons[trendlineOn.Count - 1].BackgroundImage = trendlineOn[numOfButton];

                buttons[trendlineOn.Count - 1].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                buttons[trendlineOn.Count - 1].FlatAppearance.BorderSize = 0;
                buttons[trendlineOn.Count - 1].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                buttons[trendlineOn.Count - 1].FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
                buttons[trendlineOn.Count - 1].FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;

                buttons[trendlineOn.Count - 1].Name = buttonNames[trendlineOn.Count - 1];
                buttons[trendlineOn.Count - 1].BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

                this.trendlinePanel.Controls.Add(buttons[trendlineOn.Count - 1]);
                tipFormChart.SetToolTip(buttons[trendlineOn.Count - 1], _rm.GetString(tooltips[trendlineOn.Count - 1], _culInfo));

                buttons[trendlineOn.Count - 1].Click += new EventHandler(TrendLineTools_Click);
                buttons[trendlineOn.Count - 1].MouseDown += new MouseEventHandler(TrendLineTools_MouseDown);
                buttons[trendlineOn.Count - 1].MouseUp += new MouseEventHandler(TrendLineTools_MouseUp);
            }

            // Init_TrendLineSetting sets the combo box selection before
            // AddEventHandler_TrendLineSetting attaches SelectedIndexChanged, so that first
            // selection does not reach the handler; the arrange call then replaces the panel's
            // contents with the saved order.
            Init_TrendLineSetting();
            AddEventHandler_TrendLineSetting();
            ArrangeControlsFromTrendlineToolSetting();
        }

        /// <summary>
        /// Either rebuilds the docked toolbar from the saved display setting, when
        /// isTrendLineToolOpen is true, or refreshes the colour palette of the detached HRSFX033000
        /// dialog when that dialog is visible; with neither, it does nothing.
        /// </summary>
        public void ArrangeControlsFromTrendlineToolSetting()
        {            
            if (isTrendLineToolOpen)
            {
                // Drawing is suspended while the panel is emptied and refilled and resumed before
                // the refresh, so the toolbar is repainted once at the end.
                ControlBase.SuspendDrawing(trendlinePanel);
                colorPanel1.UpdateColorPalletFromSetting();

                // The panel is cleared and refilled only with the controls named in the setting,
                // in the list's order; any control left out of that list no longer appears in the
                // panel.
                trendlinePanel.Controls.Clear();
                ArrayList arrangedControlName = TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting;
                Dictionary<string, Control> DictAllControl = CreateTrendlineToolDictionary();
                for(int controlIndex = 0 ; controlIndex < arrangedControlName.Count ; ++controlIndex)
                {
                    // Each entry is cast to string and looked up by name; a name with no key in
                    // the dictionary makes the indexer throw KeyNotFoundException, which this
                    // method does not catch.
                    Control ctrl = DictAllControl[(string)arrangedControlName[controlIndex]];
                    trendlinePanel.Controls.Add(ctrl);
                }
                ControlBase.ResumeDrawing(trendlinePanel);
                trendlinePanel.Refresh();
            }
            else
            {
                // With the toolbar closed, the tools live in the HRSFX033000 dialog, so only its
                // palette is refreshed, and only while it is shown.
                if(Penguin.Dialogs.HRSFX033000.Instance().Visible)
                {
                    Penguin.Dialogs.HRSFX033000.Instance().UpdateColorPalletFromSetting();
                }
            }
        }

        /// <summary>
        /// Maps the ToString name of each TrendlineToolSetting member to its control on this form:
        /// thirteen buttons, including the magnet, plus the colour panel, thickness box and
        /// line-type combo box. The keys must match the strings stored in
        /// TrendlineToolDisplaySetting, and a new dictionary is built on every call.
        /// </summary>
        private Dictionary<string, Control> CreateTrendlineToolDictionary()
        {
            return new Dictionary<string, Control>()
            {
                {TrendlineToolSetting.TrendlineTool_MagnetMode.ToString(), btnMagnet},
                {TrendlineToolSetting.TrendlineTool_CopyInParallel.ToString(), btnCopy},
                {TrendlineToolSetting.TrendlineTool_StraightLine.ToString(), btnStraigh},
                {TrendlineToolSetting.TrendlineTool_Horizon.ToString(), btnHorizontal},
                {TrendlineToolSetting.TrendlineTool_VerticalLine.ToString(), btnVertical},
                {TrendlineToolSetting.TrendlineTool_FibonacciRetracement.ToString(), btnFibo},
                {TrendlineToolSetting.TrendlineTool_FibonacciExpansion.ToString(), btnFiboExpansion},
                {TrendlineToolSetting.TrendlineTool_FibonacciFan.ToString(), btnFibo2},
                {TrendlineToolSetting.TrendlineTool_SelectionMode.ToString(), btnMode},
                {TrendlineToolSetting.TrendlineTool_EraseMode.ToString(), btnCancel},
                {TrendlineToolSetting.TrendlineTool_DeleteAll.ToString(), btnDeleteAll},
                {TrendlineToolSetting.TrendlineTool_TrendLineSetting.ToString(), btnEditType},
                {TrendlineToolSetting.TrendlineTool_Separation.ToString(), btnSeparate},
                {TrendlineToolSetting.TrendlineTool_ColorPalette.ToString(), colorPanel1},
                {TrendlineToolSetting.TrendlineTool_Thickness.ToString(), thicknessNumbericUD},
                {TrendlineToolSetting.TrendlineTool_LineType.ToString(), lineTypeComboBox}
            };
        }

        /// <summary>
        /// Toggles isMagnet and shows the matching theme image; no tool state or trendLineIndex
        /// changes.
        /// </summary>
        private void btnMagnet_Click(object sender, EventArgs e)
        {
            isMagnet = !isMagnet;
            if (isMagnet)
            {
                this.btnMagnet.BackgroundImage = ThemeManager.GetInstance().MagnetOnImage;
            }
            else
            {
                this.btnMagnet.BackgroundImage = ThemeManager.GetInstance().MagnetOffImage;
            }
        }

        /// <summary>
        /// Toggles isScrollLock and swaps between the scroll-lock and scroll-unlock images, which
        /// come straight from Resources rather than from ThemeManager.
        /// </summary>
        private void btnlockzoom_Click(object sender, EventArgs e)
        {
            isScrollLock = !isScrollLock;
            if (isScrollLock)
            {
                this.btnlockzoom.BackgroundImage = Resources.chart_scroll_lock;

                // The tooltip is only rewritten when isEnableTooltip is set; the locked state
                // shows the str_unlockzoom text and the unlocked state str_lockzoom.
                if (isEnableTooltip)
                {
                    tipFormChart.SetToolTip(this.btnlockzoom, _rm32000.GetString(Penguin.Languages.HRSFX032000.str_unlockzoom, _culInfo));
                }
            }
            else
            {
                this.btnlockzoom.BackgroundImage = Resources.chart_scroll_unlock;
                if (isEnableTooltip)
                {
                    tipFormChart.SetToolTip(this.btnlockzoom, _rm32000.GetString(Penguin.Languages.HRSFX032000.str_lockzoom, _culInfo));
                }
            }
        }

        /// <summary>
        /// On release, restores the button to its selected image if it is the current tool and to
        /// its idle image otherwise, judged by trendLineIndex at the time this runs. Any exception
        /// is written to the console and swallowed.
        /// </summary>
        private void TrendLineTools_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Button btnTrendline = sender as System.Windows.Forms.Button;
                if (btnTrendline != null && buttons != null)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        if (btnTrendline.Name == buttons[i].Name)
                        {
                            // trendLineIndex is 1-based, so buttons[i] is the selected tool when
                            // it equals i + 1; 0 or any value outside 1 to 12 matches no button.
                            if(i == trendLineIndex - 1)
                            {
                                btnTrendline.BackgroundImage = trendlineOff[i];
                            }
                            else
                            {
                                btnTrendline.BackgroundImage = trendlineOn[i];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// On press, shows the selected-pressed image if the button is the current tool and the
        /// plain pressed image otherwise; errors are written to the console and swallowed.
        /// </summary>
        private void TrendLineTools_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Button btnTrendline = sender as System.Windows.Forms.Button;
                if (btnTrendline != null && buttons != null)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        if (btnTrendline.Name == buttons[i].Name)
                        {
                            if (trendLineIndex == i + 1)
                            {
                                btnTrendline.BackgroundImage = trendlineOnClick[i];
                            }
                            else
                            {
                                btnTrendline.BackgroundImage = trendlineClick[i];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Dispatches on the pressed button's name: delete-all, the line-setting editor, separation
        /// into the HRSFX033000 dialog, or any other tool, which becomes the selected one. All
        /// exceptions are written to the console and swallowed, so a failure part way leaves state
        /// as far as it got.
        /// </summary>
        private void TrendLineTools_Click(object sender, EventArgs e)
        {
            try
            {
                Button btnTrendline = sender as System.Windows.Forms.Button;
                if (btnTrendline != null && buttons != null)
                {
                    
                    // Delete-all never becomes the selected tool; it sets CurrencyPairForDeleteAll
                    // and fires the same -10 click-count event used by the tool branch below, here
                    // with a delta of 10, btnDeleteAll's 1-based position.
                    if (btnTrendline.Name.Equals(btnDeleteAll.Name))
                    {
                        if (isTrendLineToolOpen)
                        {
                            ResourceManager _rm32033 = new ResourceManager(typeof(Penguin.Languages.HRSFX033000));
                            ResourceManager _rm = new ResourceManager(typeof(Penguin.Languages.CMTXT));
                            // With the docked toolbar open the delete needs confirmation from an
                            // HRSFX031003 dialog, whose button and message texts come from the
                            // CMTXT and HRSFX033000 resources and whose position is computed from
                            // this form's bounds.
                            Penguin.Dialogs.HRSFX031003 frmAsk = new Penguin.Dialogs.HRSFX031003(true) 
                            { TextButtonOK = _rm.GetString(Penguin.Languages.CMTXT.strOk, _culInfo), 
                                TextButtonCancel = _rm.GetString(Penguin.Languages.CMTXT.strCancel, _culInfo), 
                                Text = _rm32033.GetString(Penguin.Languages.HRSFX033000.str_deletethisdrawing, _culInfo), 
                                TextContent = String.Format(_rm32033.GetString(Penguin.Languages.HRSFX033000.str_deletethisdrawing2, _culInfo), Environment.NewLine), 
                                Location = CommonUtility.GetDialogLocation(this, new Rectangle(this.Location, this.Size), true) };
                            // ShowDialog blocks until the user answers; the event below fires only
                            // for OK, and any other result leaves all drawings in place.
                            frmAsk.ShowDialog(CommonUtility.GetTopMostForm(this));
                            if (frmAsk.DialogResult == DialogResult.OK)
                            {
                                if (isTrendLineToolOpen)
                                {
                                    CurrencyPairForDeleteAll = currentCp.SymbolText;
                                }                                    
                                else
                                {
                                    CurrencyPairForDeleteAll = Penguin.Dialogs.HRSFX033000.Instance().CurrencyPair;
                                }
                                // CurrencyPairForDeleteAll is assigned before the event fires, so
                                // whatever handles it can read which symbol's drawings to delete.
                                EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, 10));
                            }
                            // The dialog is disposed after both outcomes, as a form shown with
                            // ShowDialog is not disposed on closing.
                            frmAsk.Dispose();
                        }
                        else
                        {
                            // Without the docked toolbar open, the delete event fires at once
                            // without asking.
                            if (isTrendLineToolOpen)
                            {
                                CurrencyPairForDeleteAll = currentCp.SymbolText;
                            }
                            else
                            {
                                CurrencyPairForDeleteAll = Penguin.Dialogs.HRSFX033000.Instance().CurrencyPair;
                            }
                            EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, 10));
                        }
                        // Index 9 is btnDeleteAll's idle image, put back after the press images
                        // set by the mouse handlers.
                        btnTrendline.BackgroundImage = trendlineOn[9];

                    }
                    else if (btnTrendline.Name.Equals(btnEditType.Name))
                    {
                        // 11 is btnEditType's 1-based position in buttons, so index - 1 selects
                        // its entry in the image lists.
                        int index = 11;
                        if (frmEditorLine.Visible)
                        {
                            frmEditorLine.IsClosed = true;
                            frmEditorLine.Visible = false;                            
                            // Closing the editor gives its button the idle image and restores the
                            // tool that was active before it opened.
                            btnEditType.BackgroundImage = trendlineOn[index - 1];
                            // If no earlier tool was recorded (below 1) or it was Shutoff, the
                            // Move tool is restored instead, so the indexing below always gets a
                            // valid button.
                            if(oldTrendLineIndex < 1 || oldTrendLineIndex == (int)Penguin.AppCode.Chart.Trenline.TrendLineToolType.Shutoff)
                            {
                                oldTrendLineIndex = (int)Penguin.AppCode.Chart.Trenline.TrendLineToolType.Move;
                            }
                            // Example: if the straight-line tool (trendLineIndex 2) was active
                            // when the editor opened, buttons[1] gets its selected image back and
                            // trendLineIndex returns to 2.
                            buttons[oldTrendLineIndex - 1].BackgroundImage = trendlineOff[oldTrendLineIndex - 1];
                            trendLineIndex = oldTrendLineIndex;
                        }
                        else
                        {
                            // A location of (0, 0) means the editor has not been placed yet, so it
                            // is positioned next to this form only on its first showing; later
                            // openings keep where the user left it.
                            if (frmEditorLine.Location.X == 0)
                            {
                                if (frmEditorLine.Location.Y == 0)
                                {
                                    // The form's current size and location are saved to
                                    // DetachedSizeForShowDialog and LocationForShowDialog before
                                    // the editor is placed.
                                    DetachedSizeForShowDialog = new Size(this.Width, this.Height);
                                    LocationForShowDialog = new Point(Location.X, Location.Y);
                                    frmEditorLine.StartPosition = FormStartPosition.Manual;
                                    frmEditorLine.Location = CommonUtility.GetDialogLocation(this, frmEditorLine.Bounds, false);
                                }
                            }
                            if (isTrendLineToolOpen)
                            {
                                frmEditorLine.Visible = true;
                                // An owner is set only once and only while this form is not
                                // attached, making this form the editor's owner.
                                if (frmEditorLine.Owner == null && !IsAttached)
                                {
                                    if (!IsAttached)
                                    {
                                        frmEditorLine.Owner = this;
                                    }
                                    else
                                    {
                                        frmEditorLine.Owner = Penguin.AppCode.Data.Workspace.Parent;
                                    }
                                }
                            }                            
                            // The line-setting button shows its selected image and every other
                            // button is reset to idle, so the editor counts as the current tool.
                            btnEditType.BackgroundImage = trendlineOff[index - 1];
                            for (int i = 0; i < buttons.Count; i++)
                            {
                                if (!buttons[i].Name.Equals(btnEditType.Name))
                                {
                                    buttons[i].BackgroundImage = trendlineOn[i];
                                }
                            }
                            // oldTrendLineIndex is only overwritten when the editor was not
                            // already the current tool, so the tool to restore on closing is not
                            // lost as 11.
                            if (trendLineIndex != index)
                            {
                                oldTrendLineIndex = trendLineIndex;
                            }
                            trendLineIndex = index;
                        }
                    }
                    else if(btnTrendline.Name.Equals(btnSeparate.Name))
                    {
                        // Places the shared HRSFX033000 instance relative to this form before
                        // showing it.
                        Penguin.Dialogs.HRSFX033000.Instance().StartPosition = FormStartPosition.Manual;
                        Penguin.Dialogs.HRSFX033000.Instance().Location = CommonUtility.GetDialogLocation(this, Penguin.Dialogs.HRSFX033000.Instance().Bounds, false);
                        // While the toolbar is in the Shutoff state the dialog receives the
                        // previously active tool, so it opens with a real tool selected; magnet,
                        // colour, thickness and line type are passed as they stand.
                        if (trendLineIndex == (int)Penguin.AppCode.Chart.Trenline.TrendLineToolType.Shutoff)
                        {
                            Penguin.Dialogs.HRSFX033000.Instance().UpdatePreviousParentStatus(isMagnet, oldTrendLineIndex, colorPanel1.SelectedColor, thicknessNumbericUD.Value, lineTypeComboBox.SelectedIndex);
                        }                            
                        else
                        {
                            Penguin.Dialogs.HRSFX033000.Instance().UpdatePreviousParentStatus(isMagnet, trendLineIndex, colorPanel1.SelectedColor, thicknessNumbericUD.Value, lineTypeComboBox.SelectedIndex);
                        }

                        // Show(this) sets this form as owner, so it is used only when the dialog
                        // has a different owner; otherwise the plain Show is enough.
                        if(Penguin.Dialogs.HRSFX033000.Instance().Owner != this)
                        {
                            Penguin.Dialogs.HRSFX033000.Instance().Show(this);
                        }
                        else
                        {
                            Penguin.Dialogs.HRSFX033000.Instance().Show();
                        }                                                                        
                        // The currency pair is set after the dialog is shown, taken from the pair
                        // combo box text.
                        Penguin.Dialogs.HRSFX033000.Instance().CurrencyPair = cbbcurrentpair.Text;
                        // Fires an event with a click count of -14 and a delta of 0, with this
                        // form as sender; the tool branch uses -10 instead.
                        EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -14, 0, 0, 0));
                    }
                    else
                    {
                        // Picking an ordinary tool hides the line editor if it is open, marking it
                        // closed the same way as the line-setting branch.
                        if (frmEditorLine != null)
                        {
                            if(frmEditorLine.Visible)
                            {
                                frmEditorLine.IsClosed = true;
                                frmEditorLine.Visible = false;
                            }                            
                        }
                        // One pass marks the clicked button with its selected image and resets
                        // every other button to idle, keeping exactly one button selected.
                        for (int i = 0; i < buttons.Count; i++)
                        {
                            if (btnTrendline.Name.Equals(buttons[i].Name))
                            {
                                btnTrendline.BackgroundImage = trendlineOff[i];
                                // The tool-change event fires only when the tool actually changes,
                                // with the new 1-based index in the delta. Example: clicking
                                // btnFibo while tool 2 is active fires delta 5; clicking it again
                                // fires nothing.
                                if (trendLineIndex != (i + 1))
                                {
                                    EventCentral.GetInstance().FireEvent(null, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, i + 1));
                                }
                                // trendLineIndex is updated after the event fires, so handlers run
                                // before the field holds the new tool.
                                trendLineIndex = i + 1;
                            }
                            else
                            {
                                buttons[i].BackgroundImage = trendlineOn[i];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fills the line-type combo box and makes the thickness box reject blank or zero input.
        /// </summary>
        private void Init_TrendLineSetting()
        {
            // The combo box texts are read through a manager for HRSFX032002 resources using key
            // names from HRSFX033000, in the form's culture.
            ResourceManager _rm32002 = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));

            // The three items map to SelectedIndex 0, 1 and 2 for solid, dash and dot, the index
            // passed to the HRSFX033000 dialog on separation. The TextChanged hook after this
            // depends on the thickness box's second child control being a TextBox; any other type
            // makes the cast throw.
            this.lineTypeComboBox.Items.AddRange(new object[] {
                _rm32002.GetString(Penguin.Languages.HRSFX033000.strSolid, _culInfo),
                _rm32002.GetString(Penguin.Languages.HRSFX033000.strDash, _culInfo),
                _rm32002.GetString(Penguin.Languages.HRSFX033000.strDot, _culInfo)});
            this.lineTypeComboBox.SelectedIndex = 0;
            ((TextBox)this.thicknessNumbericUD.Controls[1]).TextChanged += new EventHandler(HRSFX032000_TextChanged);
        }

        /// <summary>
        /// Runs on each keystroke in the thickness box and puts back the box's committed Value as
        /// text whenever the typed text is empty, zero or not a whole number.
        /// </summary>
        private void HRSFX032000_TextChanged(object sender, EventArgs e)
        {
            string text = this.thicknessNumbericUD.Text;
            try
            {
                // Example: clearing the box or typing 0 makes the text show the current Value, say
                // 2, again; a negative number such as -3 parses and is left as typed.
                if (string.IsNullOrEmpty(text) || Int32.Parse(text) == 0)
                {
                    this.thicknessNumbericUD.Text = thicknessNumbericUD.Value.ToString();
                }
            }
            catch
            {
                // Text that Int32.Parse rejects, such as 1.5, letters or a number beyond the int
                // range, ends here and is replaced with the current Value in the same way.
                this.thicknessNumbericUD.Text = thicknessNumbericUD.Value.ToString();
            }
        }

        /// <summary>
        /// Attached only after Init_TrendLineSetting has chosen the first line type, so that
        /// initial choice does not raise lineTypeComboBox_SelectedIndexChanged.
        /// </summary>
        private void AddEventHandler_TrendLineSetting()
        {
            // Each call adds one more subscription, so this runs once per initialisation; a second
            // call would make every selection change invoke the handler twice.
            lineTypeComboBox.SelectedIndexChanged +=  new EventHandler(lineTypeComboBox_SelectedIndexChanged);
        }
    }
}
