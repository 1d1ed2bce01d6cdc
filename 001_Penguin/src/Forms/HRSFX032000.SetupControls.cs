/*
 * Prepares the chart window and lays out its technical-chart area. setupControlsEN applies the
 * current theme's colors and button images, stacks the tool buttons vertically and packs the zoom
 * bar from its right edge. It then runs data and UI initialization and hooks the combo-box
 * handlers. All the combo-box wheel handlers route to one handler, which swallows the wheel while
 * scroll lock is on. showStdTechChart reads the per-chart flags refreshed by
 * GetNumberOfTechChartShowed to place up to eight technical charts in the split containers of
 * mPanelTechChartArray, collapse unused panels and resize the splitters. loadComment turns the
 * saved comment settings into comment objects tied to this form.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using static Penguin.AppCode.Chart.CommonValue;


namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, Controls.Components.IPDateTimePickerDelegate
    {
        protected override void setupControlsEN()
        {
            // The base setup runs first, so every theme and layout value set below overrides what
            // it leaves.
            base.setupControlsEN();
            cbbchartzoom.Font = ThemeStore.GetInstance().BaseFont;
            lblCurrentPrice.Font = ThemeStore.GetInstance().BaseFont;
            btnuptodate.EnableFocus = true;

            // DropDownList lets the user pick only listed entries and never type free text.
            cbbtrade.DropDownStyle = ComboBoxStyle.DropDownList;

            //start - for muilti themem
            var colorDrawArea = ThemeStore.GetInstance().WindowBackColor;
            // The window back color is shared by the form, the chart panels and all eight
            // technical chart controls, so their drawing areas show as one surface.
            this.BackColor = colorDrawArea;

            pnlchart.BackColor = colorDrawArea;
            clientpanel.BackColor = colorDrawArea;
            chartStd.BackColor = colorDrawArea;
            chartTech1.BackColor = colorDrawArea;
            chartTech2.BackColor = colorDrawArea;
            chartTech3.BackColor = colorDrawArea;
            chartTech4.BackColor = colorDrawArea;
            chartTech5.BackColor = colorDrawArea;
            chartTech6.BackColor = colorDrawArea;
            chartTech7.BackColor = colorDrawArea;
            chartTech8.BackColor = colorDrawArea;
            // The date picker takes the form's culture and theme before setEnableWeekend is
            // switched on.
            dtpdatesel.ApplyLanguage(_culInfo);
            dtpdatesel.ApplyTheme(_theme);
            dtpdatesel.setEnableWeekend(true);

            this.BackColor = Penguin.AppCode.ThemeStore.GetInstance().WindowBackColor;

            str_open = _rm32000.GetString(js.bta(96368), _culInfo);
            str_hight = space + _rm32000.GetString(js.bta(96275), _culInfo);
            str_low = space + _rm32000.GetString(js.bta(96257), _culInfo);
            str_close = space + _rm32000.GetString(js.bta(96506), _culInfo);
            str_zoom = space + _rm32000.GetString(js.bta(97327), _culInfo);


            // StandardPrintController prints without the status dialog that a PrintDocument shows
            // by default, and charts print in landscape.
            prtDocChart.PrintController = new StandardPrintController();
            prtDocChart.DefaultPageSettings.Landscape = true;

            // Both halves of every split container in mPanelTechChartArray get the same
            // DoubleBuffered call as the other panels, because those halves host the technical
            // charts.
            panel2.DoubleBuffered(true);
            panel3.DoubleBuffered(true);
            panel4.DoubleBuffered(true);
            pnlchart.DoubleBuffered(true);
            for (var i = 0; i < mPanelTechChartArray.Length; i++)
            {
                mPanelTechChartArray[i].Panel1.DoubleBuffered(true);
                mPanelTechChartArray[i].Panel2.DoubleBuffered(true);
            }
            clientpanel.DoubleBuffered(true);
            dtpdatesel.DoubleBuffered(true);

            // Pixels between stacked tool buttons. Each button's Top is the previous button's Top
            // plus its Height plus gap, so a 24-pixel button at Top 10 puts the next one at 37.
            var gap = 3;
            // The blue theme uses the _blue images and every other theme uses the _white ones.
            // Both branches stack the same buttons in the same order: trend, technical, design,
            // scale, data list, setting, print and csv, then the price-axis track bar and the move
            // button. Each button's Size is taken from one of its own images.
            if (_theme == ThemeManager.BLUE)
            {
                this.trackBarChangePriceAxis.ForeColor = Color.White;
                // panel3 is sized to the crossline image plus 5 pixels. btnactrule keeps its Top
                // and anchors the whole stack.
                panel3.Width = Penguin.Properties.Resources.chart_crossline_blue.Width + 5;

                btnactrule.Size = Penguin.Properties.Resources.chart_crossline_blue.Size;

                btnacttrend.Top = btnactrule.Top + btnactrule.Height + gap;
                btnacttrend.BackgroundImageNormal = Penguin.Properties.Resources.chart_trendline_blue;
                btnacttrend.BackgroundImageClick = Penguin.Properties.Resources.chart_trendline_click_blue;
                btnacttrend.ImageBackGroundOff = Penguin.Properties.Resources.chart_trendline_blue;
                btnacttrend.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_trendline_click_blue;
                btnacttrend.ImageBackGroundOn = Penguin.Properties.Resources.chart_trendline_on_blue;
                btnacttrend.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_trendline_on_click_blue;
                btnacttrend.Size = Penguin.Properties.Resources.chart_trendline_blue.Size;
                // The trend button's toggle look follows IsActiveTrendLineTool, so running setup
                // again keeps an active trend-line tool shown as on.
                btnacttrend.IsClicked = IsActiveTrendLineTool;

                btnactchartsel.Top = btnacttrend.Top + btnacttrend.Height + gap;
                btnactchartsel.BackgroundImageNormal = Penguin.Properties.Resources.chart_technical_blue;
                btnactchartsel.BackgroundImageClick = Penguin.Properties.Resources.chart_technical_click_blue;
                btnactchartsel.ImageBackGroundOff = Penguin.Properties.Resources.chart_technical_blue;
                btnactchartsel.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_technical_blue;
                btnactchartsel.ImageBackGroundOn = Penguin.Properties.Resources.chart_technical_click_blue;
                btnactchartsel.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_technical_click_blue;
                btnactchartsel.Size = Penguin.Properties.Resources.chart_technical_blue.Size;

                btnactdesign.Top = btnactchartsel.Top + btnactchartsel.Height + gap;
                btnactdesign.BackgroundImageNormal = Penguin.Properties.Resources.chart_design_blue;
                btnactdesign.BackgroundImageClick = Penguin.Properties.Resources.chart_design_click_blue;
                btnactdesign.ImageBackGroundOff = Penguin.Properties.Resources.chart_design_blue;
                btnactdesign.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_design_blue;
                btnactdesign.ImageBackGroundOn = Penguin.Properties.Resources.chart_design_click_blue;
                btnactdesign.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_design_click_blue;
                btnactdesign.Size = Penguin.Properties.Resources.chart_design_click_blue.Size;

                btnacthozunit.Top = btnactdesign.Top + btnactdesign.Height + gap;
                btnacthozunit.BackgroundImageNormal = Penguin.Properties.Resources.chart_scale_blue;
                btnacthozunit.BackgroundImageClick = Penguin.Properties.Resources.chart_scale_click_blue;
                btnacthozunit.ImageBackGroundOff = Penguin.Properties.Resources.chart_scale_blue;
                btnacthozunit.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_scale_click_blue;
                btnacthozunit.ImageBackGroundOn = Penguin.Properties.Resources.chart_scale_click_blue;
                btnacthozunit.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_scale_click_blue;
                btnacthozunit.Size = Penguin.Properties.Resources.chart_scale_blue.Size;

                btnactnote.Top = btnacthozunit.Top + btnacthozunit.Height + gap;
                btnactnote.BackgroundImageNormal = Penguin.Properties.Resources.chart_datalist_blue;
                btnactnote.BackgroundImageClick = Penguin.Properties.Resources.chart_datalist_click_blue;
                btnactnote.ImageBackGroundOff = Penguin.Properties.Resources.chart_datalist_blue;
                btnactnote.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_datalist_click_blue;
                btnactnote.ImageBackGroundOn = Penguin.Properties.Resources.chart_datalist_click_blue;
                btnactnote.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_datalist_click_blue;
                btnactnote.Size = Penguin.Properties.Resources.chart_datalist_blue.Size;

                btnactchartobj.Top = btnactnote.Top + btnactnote.Height + gap;
                btnactchartobj.BackgroundImageNormal = Penguin.Properties.Resources.chart_setting_blue;
                btnactchartobj.BackgroundImageClick = Penguin.Properties.Resources.chart_setting_click_blue;
                btnactchartobj.ImageBackGroundOff = Penguin.Properties.Resources.chart_setting_blue;
                btnactchartobj.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_setting_click_blue;
                btnactchartobj.ImageBackGroundOn = Penguin.Properties.Resources.chart_setting_click_blue;
                btnactchartobj.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_setting_click_blue;
                btnactchartobj.Size = Penguin.Properties.Resources.chart_setting_blue.Size;


                btnactchartprint.Top = btnactchartobj.Top + btnactchartobj.Height + gap;
                btnactchartprint.BackgroundImageNormal = Penguin.Properties.Resources.chart_print_blue;
                btnactchartprint.BackgroundImageClick = Penguin.Properties.Resources.chart_print_click_blue;
                btnactchartprint.ImageBackGroundOff = Penguin.Properties.Resources.chart_print_blue;
                btnactchartprint.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_print_click_blue;
                btnactchartprint.ImageBackGroundOn = Penguin.Properties.Resources.chart_print_click_blue;
                btnactchartprint.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_print_click_blue;
                btnactchartprint.Size = Penguin.Properties.Resources.chart_print_blue.Size;

                btnactchartcsv.Top = btnactchartprint.Top + btnactchartprint.Height + gap;
                btnactchartcsv.BackgroundImageNormal = Penguin.Properties.Resources.chart_csv_blue;
                btnactchartcsv.BackgroundImageClick = Penguin.Properties.Resources.chart_csv_click_blue;
                btnactchartcsv.ImageBackGroundOff = Penguin.Properties.Resources.chart_csv_blue;
                btnactchartcsv.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_csv_click_blue;
                btnactchartcsv.ImageBackGroundOn = Penguin.Properties.Resources.chart_csv_click_blue;
                btnactchartcsv.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_csv_click_blue;
                btnactchartcsv.Size = Penguin.Properties.Resources.chart_csv_blue.Size;

                // These zoom and screen-navigation buttons only swap their normal and pressed
                // images here.
                btnchartzoomstepout.ImageNormal = Penguin.Properties.Resources.chart_minus_blue;
                btnchartzoomstepout.ImageClick = Penguin.Properties.Resources.chart_minus_click_blue;
                btnchartzoomstepin.ImageNormal = Penguin.Properties.Resources.chart_plus_blue;
                btnchartzoomstepin.ImageClick = Penguin.Properties.Resources.chart_plus_click_blue;
                btnChartMoveToLatest.ImageNormal = Penguin.Properties.Resources.chart_move_to_latest_blue;
                btnChartMoveToLatest.ImageClick = Penguin.Properties.Resources.chart_move_to_latest_click_blue;
                btnChartMoveToNextScreen.ImageNormal = Penguin.Properties.Resources.forward_year_blue;
                btnChartMoveToNextScreen.ImageClick = Penguin.Properties.Resources.forward_year_click_blue;
                btnChartMoveToLastScreen.ImageNormal = Penguin.Properties.Resources.return_year_blue;
                btnChartMoveToLastScreen.ImageClick = Penguin.Properties.Resources.return_year_click_blue;
                btnChartMoveToOldest.ImageNormal = Penguin.Properties.Resources.chart_return_oldest_blue;
                btnChartMoveToOldest.ImageClick = Penguin.Properties.Resources.chart_return_oldest_click_blue;

                btnchartzoomstepin.ImageNormal = Penguin.Properties.Resources.chart_plus_blue;
                btnchartzoomstepin.ImageClick = Penguin.Properties.Resources.chart_plus_click_blue;

                // Bottom is Top plus Height, so the track bar starts gap pixels below the csv
                // button, and the move button is stacked under it.
                trackBarChangePriceAxis.Top = btnactchartcsv.Bottom + gap;

                btnactmove.Top = trackBarChangePriceAxis.Top + trackBarChangePriceAxis.Height + gap;
                // The move button uses the same images in every theme.
                btnactmove.BackgroundImageNormal = Penguin.Properties.Resources.move;
                btnactmove.BackgroundImageClick = Penguin.Properties.Resources.move_click;
                btnactmove.ImageBackGroundOff = Penguin.Properties.Resources.move;
                btnactmove.ImageBackGroundClickedOff = Penguin.Properties.Resources.move_click;
                btnactmove.ImageBackGroundOn = Penguin.Properties.Resources.move;
                btnactmove.ImageBackGroundClickedOn = Penguin.Properties.Resources.move_click;
                btnactmove.Size = Penguin.Properties.Resources.move.Size;
            }
            else
            {
                // Non-blue themes get the same stacking as above, with the _white images and black
                // track-bar text.
                trackBarChangePriceAxis.ForeColor = Color.Black;
                panel3.Width = Penguin.Properties.Resources.chart_crossline_white.Width + 5;
                btnactrule.Size = Penguin.Properties.Resources.chart_crossline_white.Size;

                btnacttrend.Top = btnactrule.Top + btnactrule.Height + gap;
                btnacttrend.BackgroundImageNormal = Penguin.Properties.Resources.chart_trendline_white;
                btnacttrend.BackgroundImageClick = Penguin.Properties.Resources.chart_trendline_click_white;
                btnacttrend.ImageBackGroundOff = Penguin.Properties.Resources.chart_trendline_white;
                btnacttrend.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_trendline_click_white;
                btnacttrend.ImageBackGroundOn = Penguin.Properties.Resources.chart_trendline_on_white;
                btnacttrend.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_trendline_on_click_white;
                btnacttrend.Size = Penguin.Properties.Resources.chart_trendline_white.Size;
                btnacttrend.IsClicked = IsActiveTrendLineTool;

                btnactchartsel.Top = btnacttrend.Top + btnacttrend.Height + gap;
                btnactchartsel.BackgroundImageNormal = Penguin.Properties.Resources.chart_technical_white;
                btnactchartsel.BackgroundImageClick = Penguin.Properties.Resources.chart_technical_click_white;
                btnactchartsel.ImageBackGroundOff = Penguin.Properties.Resources.chart_technical_white;
                btnactchartsel.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_technical_click_white;
                btnactchartsel.ImageBackGroundOn = Penguin.Properties.Resources.chart_technical_click_white;
                btnactchartsel.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_technical_click_white;
                btnactchartsel.Size = Penguin.Properties.Resources.chart_technical_white.Size;

                btnactdesign.Top = btnactchartsel.Top + btnactchartsel.Height + gap;
                btnactdesign.BackgroundImageNormal = Penguin.Properties.Resources.chart_design_white;
                btnactdesign.BackgroundImageClick = Penguin.Properties.Resources.chart_design_click_white;
                btnactdesign.ImageBackGroundOff = Penguin.Properties.Resources.chart_design_white;
                btnactdesign.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_design_white;
                btnactdesign.ImageBackGroundOn = Penguin.Properties.Resources.chart_design_click_white;
                btnactdesign.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_design_click_white;
                btnactdesign.Size = Penguin.Properties.Resources.chart_design_white.Size;

                btnacthozunit.Top = btnactdesign.Top + btnactdesign.Height + gap;
                btnacthozunit.BackgroundImageNormal = Penguin.Properties.Resources.chart_scale_white;
                btnacthozunit.BackgroundImageClick = Penguin.Properties.Resources.chart_scale_click_white;
                btnacthozunit.ImageBackGroundOff = Penguin.Properties.Resources.chart_scale_white;
                btnacthozunit.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_scale_click_white;
                btnacthozunit.ImageBackGroundOn = Penguin.Properties.Resources.chart_scale_click_white;
                btnacthozunit.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_scale_click_white;
                btnacthozunit.Size = Penguin.Properties.Resources.chart_scale_white.Size;

                btnactnote.Top = btnacthozunit.Top + btnacthozunit.Height + gap;
                btnactnote.BackgroundImageNormal = Penguin.Properties.Resources.chart_datalist_white;
                btnactnote.BackgroundImageClick = Penguin.Properties.Resources.chart_datalist_click_white;
                btnactnote.ImageBackGroundOff = Penguin.Properties.Resources.chart_datalist_white;
                btnactnote.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_datalist_click_white;
                btnactnote.ImageBackGroundOn = Penguin.Properties.Resources.chart_datalist_click_white;
                btnactnote.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_datalist_click_white;
                btnactnote.Size = Penguin.Properties.Resources.chart_datalist_white.Size;

                btnactchartobj.Top = btnactnote.Top + btnactnote.Height + gap;
                btnactchartobj.BackgroundImageNormal = Penguin.Properties.Resources.chart_setting_white;
                btnactchartobj.BackgroundImageClick = Penguin.Properties.Resources.chart_setting_click_white;
                btnactchartobj.ImageBackGroundOff = Penguin.Properties.Resources.chart_setting_white;
                btnactchartobj.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_setting_click_white;
                btnactchartobj.ImageBackGroundOn = Penguin.Properties.Resources.chart_setting_click_white;
                btnactchartobj.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_setting_click_white;
                btnactchartobj.Size = Penguin.Properties.Resources.chart_setting_white.Size;

                btnactchartprint.Top = btnactchartobj.Top + btnactchartobj.Height + gap;
                btnactchartprint.BackgroundImageNormal = Penguin.Properties.Resources.chart_print_white;
                btnactchartprint.BackgroundImageClick = Penguin.Properties.Resources.chart_print_click_white;
                btnactchartprint.ImageBackGroundOff = Penguin.Properties.Resources.chart_print_white;
                btnactchartprint.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_print_click_white;
                btnactchartprint.ImageBackGroundOn = Penguin.Properties.Resources.chart_print_click_white;
                btnactchartprint.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_print_click_white;
                btnactchartprint.Size = Penguin.Properties.Resources.chart_print_white.Size;

                btnactchartcsv.Top = btnactchartprint.Top + btnactchartprint.Height + gap;
                btnactchartcsv.BackgroundImageNormal = Penguin.Properties.Resources.chart_csv_white;
                btnactchartcsv.BackgroundImageClick = Penguin.Properties.Resources.chart_csv_click_white;
                btnactchartcsv.ImageBackGroundOff = Penguin.Properties.Resources.chart_csv_white;
                btnactchartcsv.ImageBackGroundClickedOff = Penguin.Properties.Resources.chart_csv_click_white;
                btnactchartcsv.ImageBackGroundOn = Penguin.Properties.Resources.chart_csv_click_white;
                btnactchartcsv.ImageBackGroundClickedOn = Penguin.Properties.Resources.chart_csv_click_white;
                btnactchartcsv.Size = Penguin.Properties.Resources.chart_csv_white.Size;

                btnchartzoomstepout.ImageNormal = Penguin.Properties.Resources.chart_minus_white;
                btnchartzoomstepout.ImageClick = Penguin.Properties.Resources.chart_minus_click_white;
                btnchartzoomstepin.ImageNormal = Penguin.Properties.Resources.chart_plus_white;
                btnchartzoomstepin.ImageClick = Penguin.Properties.Resources.chart_plus_click_white;
                btnChartMoveToLatest.ImageNormal = Penguin.Properties.Resources.chart_move_to_latest_white;
                btnChartMoveToLatest.ImageClick = Penguin.Properties.Resources.chart_move_to_latest_click_white;
                btnChartMoveToNextScreen.ImageNormal = Penguin.Properties.Resources.forward_year_white;
                btnChartMoveToNextScreen.ImageClick = Penguin.Properties.Resources.forward_year_click_white;
                btnChartMoveToLastScreen.ImageNormal = Penguin.Properties.Resources.return_year_white;
                btnChartMoveToLastScreen.ImageClick = Penguin.Properties.Resources.return_year_click_white;
                btnChartMoveToOldest.ImageNormal = Penguin.Properties.Resources.chart_return_oldest_white;
                btnChartMoveToOldest.ImageClick = Penguin.Properties.Resources.chart_return_oldest_click_white;

                trackBarChangePriceAxis.Top = btnactchartcsv.Bottom + gap;

                btnactmove.Top = trackBarChangePriceAxis.Top + trackBarChangePriceAxis.Height + gap;
                btnactmove.BackgroundImageNormal = Penguin.Properties.Resources.move;
                btnactmove.BackgroundImageClick = Penguin.Properties.Resources.move_click;
                btnactmove.ImageBackGroundOff = Penguin.Properties.Resources.move;
                btnactmove.ImageBackGroundClickedOff = Penguin.Properties.Resources.move_click;
                btnactmove.ImageBackGroundOn = Penguin.Properties.Resources.move;
                btnactmove.ImageBackGroundClickedOn = Penguin.Properties.Resources.move_click;
                btnactmove.Size = Penguin.Properties.Resources.move.Size;
            }

            // Left edge of the tool column. The top menu and the client panel are placed against
            // its right edge.
            panel3.Left = 6;

            // The top menu sits 5 pixels below the MDI control panel, to the right of the tool
            // column, and clientpanel's top-left corner is put at the menu's bottom-left corner.
            TopLineMenu.Top = mdiControlPanel1.Height + 6 - 1;
            TopLineMenu.Left = panel3.Location.X + panel3.Size.Width;
            clientpanel.Location = new Point(TopLineMenu.Left, TopLineMenu.Bottom);
            pnlScrollZoom.BackColor = Penguin.AppCode.ThemeStore.GetInstance().ZoomBarBackColor;
            // The zoom bar is packed from the right: the lock button sits 1 pixel inside the right
            // edge, and each control goes 1 pixel left of the one before it. With a 600-pixel bar
            // and a 20-pixel lock button, the lock button's Left is 579. The scroll bar then takes
            // the width that is left, up to 2 pixels before the zoom box.
            pnlScrollZoom.Width = panel2.Width - 1;
            btnlockzoom.Left = pnlScrollZoom.Width - btnlockzoom.Width - 1;
            cbNumberCandleLink.Left = btnlockzoom.Left - cbNumberCandleLink.Width - 1;
            btnchartzoomstepout.Left = cbNumberCandleLink.Left - btnchartzoomstepout.Width - 1;
            btnchartzoomstepin.Left = btnchartzoomstepout.Left - btnchartzoomstepin.Width - 1;
            cbbchartzoom.Left = btnchartzoomstepin.Left - cbbchartzoom.Width - 1;
            hsbchartmove.Width = cbbchartzoom.Left - 2;

            // int.MaxValue is larger than any real control width, so this stored width cannot
            // match the current layout.
            _oldWidth = int.MaxValue;

            //end - for muilti themem

            lblCurrentPrice.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().CurrentPriceTextColor;
            panel2.BackColor = Penguin.AppCode.ThemeStore.GetInstance().ChartBackColor;
            spltechchart.BackColor = Penguin.AppCode.ThemeStore.GetInstance().WindowBackColor;

            // The zoom bar's border is drawn by pnlScrollZoom_Paint on every repaint.
            this.pnlScrollZoom.Paint += new PaintEventHandler(pnlScrollZoom_Paint);

            // Initialization runs before the wheel and click handlers are attached and before
            // loadUI, so those handlers cannot fire while it runs.
            InitData();
            InitUI();
            cbbcurrentpair.Focus();
            cbbcurrentpair.MouseWheel += cbbcurrentpair_MouseWheel;
            cbbtimeunit.MouseWheel += cbbtimeunit_MouseWheel;
            cbbtrade.MouseWheel += cbbtrade_MouseWheel;

            cbbcurrentpair.MouseClick += cbbcurrentpair_MouseClick;
            cbbtimeunit.MouseClick += cbbtimeunit_MouseClick;
            cbbtrade.MouseClick += cbbtrade_MouseClick;

            this.cbbchartzoom.MouseWheel += Cbbchartzoom_MouseWheel;

            loadUI();

            // Tooltip visibility follows the workspace setting, and _isReset is cleared only after
            // everything above has finished.
            Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);

            _isReset = false;
        }



        /// <summary>
        /// Cbbcharts the zoom mouse wheel.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        /// <summary>
        /// The wheel over the pair, time-unit and chart-type boxes: like the zoom box, it does
        /// not change the selection while the scroll lock is on.
        /// </summary>
        private void cbbcurrentpair_MouseWheel(object sender, MouseEventArgs e)
        {
            // One handler serves all four boxes, so the scroll-lock rule is kept in one place.
            Cbbchartzoom_MouseWheel(sender, e);
        }

        private void cbbtimeunit_MouseWheel(object sender, MouseEventArgs e)
        {
            Cbbchartzoom_MouseWheel(sender, e);
        }

        private void cbbtrade_MouseWheel(object sender, MouseEventArgs e)
        {
            Cbbchartzoom_MouseWheel(sender, e);
        }

        /// <summary>
        /// A click on one of the boxes brings this chart window to the front of its workspace.
        /// </summary>
        private void cbbcurrentpair_MouseClick(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void cbbtimeunit_MouseClick(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void cbbtrade_MouseClick(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void Cbbchartzoom_MouseWheel(object sender, MouseEventArgs e)
        {
            // WinForms raises MouseWheel with a HandledMouseEventArgs. Setting Handled stops the
            // combo box's own wheel handling, so the selected item does not change. With scroll
            // lock off, the event passes through untouched.
            if (isScrollLock)
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// Handles the Paint event of the pnlScrollZoom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void pnlScrollZoom_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the right and bottom edges inside the panel, so a 600
            // by 24 panel gets a border from (0, 0) to (599, 23).
            e.Graphics.DrawRectangle(new Pen(Penguin.AppCode.ThemeStore.GetInstance().BorderColor), 0, 0, ((Panel)sender).Width - 1, ((Panel)sender).Height - 1);
        }
        /// <summary>
        /// Gets the number of tech chart showed.
        /// </summary>
        /// <returns></returns>
        private int GetNumberOfTechChartShowed()
        {
            // Counts indicator flags, not charts: every true slot among the
            // TOTAL_TECHNICAL_CHART_NUMBER slots of all eight _showTech arrays adds one. Chart k's
            // mShowTechArray entry is set when any of its slots is true. With two flags in
            // _showTech1 and one in _showTech3, the result is 3 and entries 0 and 2 are set.
            // Entries are only ever set here and never cleared.
            int count = 0;
            for (int i = 0; i < CommonValue.TOTAL_TECHNICAL_CHART_NUMBER; i++)
            {
                if (_showTech1[i])
                {
                    count += 1;
                    mShowTechArray[0] = true;
                }

                if (_showTech2[i])
                {
                    count += 1;
                    mShowTechArray[1] = true;
                }

                if (_showTech3[i])
                {
                    count += 1;
                    mShowTechArray[2] = true;
                }

                if (_showTech4[i])
                {
                    count += 1;
                    mShowTechArray[3] = true;
                }

                if (_showTech5[i])
                {
                    count += 1;
                    mShowTechArray[4] = true;
                }

                if (_showTech6[i])
                {
                    count += 1;
                    mShowTechArray[5] = true;
                }

                if (_showTech7[i])
                {
                    count += 1;
                    mShowTechArray[6] = true;
                }

                if (_showTech8[i])
                {
                    count += 1;
                    mShowTechArray[7] = true;
                }
            }

            return count;
        }

        #region - Show SldStd Tech Chart

        /// <summary>
        /// Shows the SLD STD tech chart.
        /// </summary>
        private void showStdTechChart()
        {
            // pnlchart stays hidden while panels are moved and collapsed. It is shown again at the
            // end or on the early return in the catch below.
            pnlchart.Hide();
            // Index i of this array is the chart that mShowTechArray[i] describes.
            Penguin.Controls.Chart.chart[] techchartarray = new Penguin.Controls.Chart.chart[8];
            techchartarray[0] = chartTech1;
            techchartarray[1] = chartTech2;
            techchartarray[2] = chartTech3;
            techchartarray[3] = chartTech4;
            techchartarray[4] = chartTech5;
            techchartarray[5] = chartTech6;
            techchartarray[6] = chartTech7;
            techchartarray[7] = chartTech8;

            // This call also refreshes mShowTechArray, which every step below reads.
            int finalcount = GetNumberOfTechChartShowed();
            // With no indicator selected at all, the second panel of the outer container is
            // collapsed and all the splitter sizing below is skipped.
            if (finalcount == 0)
            {
                for (int i = 0; i < CommonValue.TOTAL_TECHNICAL_CHART_NUMBER; i++)
                {
                    _showTech1[i] = false;
                    _showTech2[i] = false;
                    _showTech3[i] = false;
                    _showTech4[i] = false;
                    _showTech5[i] = false;
                    _showTech6[i] = false;
                    _showTech7[i] = false;
                    _showTech8[i] = false;
                }

                mPanelTechChartArray[0].Panel2Collapsed = true;
            }
            else
            {
                // SplitterMoved handlers are detached so the splitter changes made here do not run
                // them. They are attached again after the sizing passes.
                AddOrRemoveEvent_SplitterMoved(false);
                // Reserves 20 percent of the outer container's height, or of
                // mHeightOfPanelChartOnStartUp while that height is still 0, using integer
                // division: a 503-pixel container gives 20 * 503 / 100 = 100.
                int topspace = 20 * (
                    mPanelTechChartArray[0].Height > 0 ?
                    mPanelTechChartArray[0].Height :
                    mHeightOfPanelChartOnStartUp) / 100;
                int i;
                // Chart i (0 to 6) goes into Panel1 of container i + 1, replacing anything already
                // there. After the loop, i is 7.
                for (i = 0; i < 7; i++)
                {
                    if (mShowTechArray[i])
                    {
                        mPanelTechChartArray[i + 1].Panel1.Controls.Clear();
                        mPanelTechChartArray[i + 1].Panel1.Controls.Add(techchartarray[i]);
                    }
                }

                // The eighth chart has no following container, so it goes into Panel2 of container
                // 7.
                if (mShowTechArray[i])
                {
                    mPanelTechChartArray[i].Panel2.Controls.Clear();
                    mPanelTechChartArray[i].Panel2.Controls.Add(techchartarray[i]);
                }

                // IsShow becomes true once any chart at or after the current position is shown,
                // and then stays true.
                i = mPanelTechChartArray.Length - 1;
                bool IsShow = false;
                if (mShowTechArray[i])
                {
                    mPanelTechChartArray[i].Panel2Collapsed = false;
                    IsShow = true;
                }
                else
                {
                    mPanelTechChartArray[i].Panel2Collapsed = true;
                }

                // Walks back from the last container. Panel1 of container i opens only if chart i
                // - 1 is shown, and Panel2 of container i - 1 is reopened whenever IsShow says a
                // shown chart lies at or after it. If only the fifth chart (index 4) is shown, the
                // step at i = 5 opens Panel1 of container 5 and sets IsShow. The steps from 5 down
                // to 1 then leave Panel2 of containers 4 to 0 open.
                while (i > 0)
                {
                    if (mShowTechArray[i - 1])
                    {
                        mPanelTechChartArray[i].Panel1Collapsed = false;
                        IsShow = true;
                    }
                    else
                    {
                        mPanelTechChartArray[i].Panel1Collapsed = true;
                        mPanelTechChartArray[i - 1].Panel2Collapsed = true;
                    }
                    if (IsShow)
                    {
                        mPanelTechChartArray[i - 1].Panel2Collapsed = false;
                    }

                    i--;
                }

                // If the stored chart heights no longer fit while the form is resizing after a
                // notification, they are recalculated and the total is capped, so the outer first
                // panel keeps at least topspace. For example, a 500-pixel container with topspace
                // 100 and a total of 450 is capped at 400, and the splitter lands at 100.
                var totalheight = CalcTotalHeight();
                if (isNotifyHandlerCalled && _isFormResizing && totalheight > mPanelTechChartArray[0].Height - topspace)
                {
                    CalcHeightOfChartAreaArray();
                    totalheight = mPanelTechChartArray[0].Height - topspace;
                }
                // Raised for the rest of the layout and cleared at the end of the method.
                _isFormResizing = true;
                try
                {
                    int dis = totalheight;
                    // When the outer first panel is thinner than the splitter bar, the bar's width
                    // is added to the lower area, capped at the full height. A 500-pixel container
                    // with a 4-pixel bar, a distance of 2 and a 300-pixel total gets its splitter
                    // at 196.
                    if (mPanelTechChartArray[0].SplitterDistance < mPanelTechChartArray[0].SplitterWidth)
                    {
                        dis += mPanelTechChartArray[0].SplitterWidth;
                        if (mPanelTechChartArray[0].Height < dis)
                        {
                            dis = mPanelTechChartArray[0].Height;
                        }
                    }
                    // Math.Min matters only when dis is negative, where it holds the distance at
                    // the container height.
                    mPanelTechChartArray[0].SplitterDistance = Math.Min(
                        mPanelTechChartArray[0].Height,
                        mPanelTechChartArray[0].Height - dis);

                    // isNeedToShowStdTechChart, which the catch below sets, moves the splitter one
                    // more bar width down.
                    if (isNeedToShowStdTechChart)
                    {
                        mPanelTechChartArray[0].SplitterDistance += mPanelTechChartArray[0].SplitterWidth;
                    }
                }
                catch
                {
                    // SplitterDistance throws when the value does not fit the container's size and
                    // minimum panel sizes. With both minimums at 0, the method records
                    // isNeedToShowStdTechChart, shows the chart and returns without sizing the
                    // inner splitters. Otherwise it carries on.
                    if (mPanelTechChartArray[0].Panel1MinSize == 0 &&
                        mPanelTechChartArray[0].Panel2MinSize == 0)
                    {
                        isNeedToShowStdTechChart = true;
                        pnlchart.Show();
                        return;
                    }
                }

                // Repeats passes over the containers until a pass ends without nudging the outer
                // splitter. A nudge sets the flag, and the check at the top of the next iteration
                // ends that pass, so the next pass restarts from the first chart.
                bool isSetHeightForNextChart = true;
                while (isSetHeightForNextChart)
                {
                    isSetHeightForNextChart = false;
                    int j = 0;
                    for (i = 0; i < mPanelTechChartArray.Length; i++)
                    {
                        if (isSetHeightForNextChart)
                        {
                            break;
                        }

                        if (mShowTechArray[i])
                        {
                            // j counts shown charts, so every shown chart except the last, when a
                            // following container exists, gets an explicit inner splitter. The
                            // last shown chart is only measured.
                            j++;
                            if (j < finalcount && i < mPanelTechChartArray.Length - 1)
                            {
                                try
                                {
                                    // The stored height for chart i, or topspace when none is
                                    // stored, becomes the first-panel height of container i + 1.
                                    // If that throws, the container's height is set to 0 and the
                                    // chart is skipped for this pass.
                                    mPanelTechChartArray[i + 1].SplitterDistance =
                                    _chartAreaHeightArray[i] <= 0 ? topspace : _chartAreaHeightArray[i];
                                }
                                catch
                                {
                                    mPanelTechChartArray[i + 1].Height = 0;
                                    continue;
                                }
                                // ratio is the chart's share of the outer height, rounded to five
                                // decimals, and nosubratio is the pixel height that ratio gives
                                // back minus the stored height. With an outer height of 500, a
                                // 120-pixel panel and 123 stored, ratio is 0.24 and nosubratio is
                                // -3.
                                double ratio = Math.Round((double)mPanelTechChartArray[i + 1].Panel1.Height / mPanelTechChartArray[0].Height, 5, MidpointRounding.AwayFromZero);
                                double nosubratio = Math.Truncate(ratio * mPanelTechChartArray[0].Height) - _chartAreaHeightArray[i];
                                // At startup nothing is recorded or adjusted. Otherwise an exact
                                // match stores the ratio. A gap under 8 pixels moves the outer
                                // splitter down by 1, also lowers the stored height by 1 when the
                                // panel is too short, and starts another pass while the stored
                                // height is above 1. In the example above, the stored height drops
                                // to 122. Larger gaps are left as they are.
                                if (!mIsLoadOnStartup)
                                {
                                    if (nosubratio == 0)
                                    {
                                        mRatioSpliterArray[i] = ratio;
                                    }
                                    else if (nosubratio > -8 && nosubratio < 8)
                                    {
                                        if (nosubratio > 0)
                                        {
                                            mPanelTechChartArray[0].SplitterDistance = mPanelTechChartArray[0].SplitterDistance + 1;
                                        }
                                        else
                                        {
                                            _chartAreaHeightArray[i] = _chartAreaHeightArray[i] - 1;
                                            mPanelTechChartArray[0].SplitterDistance = mPanelTechChartArray[0].SplitterDistance + 1;
                                        }
                                        if (_chartAreaHeightArray[i] > 1)
                                        {
                                            isSetHeightForNextChart = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // For the last shown chart, or chart 7, no inner splitter is set.
                                // Its height is read from Panel2 of container i and checked the
                                // same way.
                                double ratio = Math.Round((double)mPanelTechChartArray[i].Panel2.Height / (double)mPanelTechChartArray[0].Height, 5, MidpointRounding.AwayFromZero);
                                double nosubratio = Math.Truncate(ratio * mPanelTechChartArray[0].Height) - _chartAreaHeightArray[i];
                                if (!mIsLoadOnStartup)
                                {
                                    if (nosubratio == 0)
                                    {
                                        mRatioSpliterArray[i] = ratio;
                                    }
                                    else if (nosubratio > -8 && nosubratio < 8)
                                    {
                                        if (nosubratio > 0)
                                        {
                                            mPanelTechChartArray[0].SplitterDistance = mPanelTechChartArray[0].SplitterDistance + 1;
                                        }
                                        else
                                        {
                                            _chartAreaHeightArray[i] = _chartAreaHeightArray[i] - 1;
                                            mPanelTechChartArray[0].SplitterDistance = mPanelTechChartArray[0].SplitterDistance + 1;
                                        }

                                        if (_chartAreaHeightArray[i] > 1)
                                        {
                                            isSetHeightForNextChart = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reattached here, after the sizing passes have settled.
                AddOrRemoveEvent_SplitterMoved(true);
            }


            // _isHideAllTechChart collapses the whole technical area, whatever the steps above
            // chose.
            if (_isHideAllTechChart)
            {
                mPanelTechChartArray[0].Panel2Collapsed = true;
            }

            pnlchart.Show();
            // Both flags are cleared so the next call starts without a pending resize or
            // notification.
            _isFormResizing = false;
            isNotifyHandlerCalled = false;
        }
        #endregion

        #region - Comment loading function.

        /// <summary>
        /// Loads the comment.
        /// </summary>
        /// <returns></returns>
        private ArrayList loadComment()
        {
            // Always returns a list, which is empty when no comment settings are saved.
            ArrayList lstComment = new ArrayList();

            if (AppCode.PenguinApplicationSetting.Instance().Chart.CommentSettings != null)
            {
                List<AppCode.SettingTemplate.CommentSetting> p_lstCommentSetting =
                    AppCode.PenguinApplicationSetting.Instance().Chart.CommentSettings;

                // Builds one comment per saved setting, in list order. Each comment is tied to
                // this form, so a change to its IsDisplay calls UpdateChecked here.
                for (int i = 0; i < p_lstCommentSetting.Count; i++)
                {
                    cCommentObj p_objTmpComment = new cCommentObj();
                    p_objTmpComment.Setting = p_lstCommentSetting[i];
                    p_objTmpComment.m_frm = this;

                    lstComment.Add(p_objTmpComment);
                }
            }

            return lstComment;
        }
        #endregion
    }
}
