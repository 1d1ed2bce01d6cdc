/*
 * Shows a confirmation dialog listing the caller's positions in a read-only, seven-column grid and
 * returns OK or Cancel as the dialog result. The constructor must read the theme colours before
 * building the grid, because the column cell styles copy those colour fields. It must also build
 * the columns before SetThemes, which reaches them by index. Rows, tooltips and the custom panel
 * border are added later, in the Load handler through Init and SetDataForDataGridView. The result
 * is set by the two buttons, or by Enter and Escape, which the form sees first because KeyPreview
 * is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Forms;
using Penguin.Languages;
using SYLENEX002000 = Penguin.Forms.HRSFX002000;

namespace Penguin.Dialogs
{
    public class SwapPointTransferConfirm : MasterDialog
    {
        /// <summary>
        /// Caller's list, kept by reference and read only on Load; a null or empty list leaves the
        /// grid empty and makes Init skip all of its setup.
        /// </summary>
        private List<PositionParas> m_TransferAmountItem;

        /// <summary>
        /// Inner grid of gvPosition, assigned in the constructor after InitializeComponent, so it
        /// is null until then.
        /// </summary>
        private DataGridView m_DgvObject;

        /// <summary>
        /// Last value passed to Tooltip; the mouse-enter handlers pass it on so the tooltip follows
        /// the current setting.
        /// </summary>
        private bool m_isEnableToolTip;

        /// <summary>
        /// Theme colours are copied once by InitColorSetting; a theme change after construction
        /// does not recolour an open dialog.
        /// </summary>
        private Color commonTextColor;

        private Color currencyTextColor;

        private Color minusValueTextColor;

        private Color zeroValueTextColor;

        private Color plusValueTextColor;

        private IContainer components;

        private FlowLayoutPanel flPanelPanelMain;

        private FlowLayoutPanel flPanelTop;

        private Panel panelTop;

        private TableLayoutPanel tlPanelButton;

        private PCButton btnOrder;

        private PCButton btnBack;

        private ToolTip toolTip;

        private UserControl2 userCtrlTitle;

        private DataGridViewWithScrollBar gvPosition;

        /// <summary>
        /// Order matters: colours before InitializeComponent and InitDataGridView, controls before
        /// setupControlsEN sets their texts, and columns before SetThemes indexes Columns[0] to
        /// Columns[5].
        /// </summary>
        public SwapPointTransferConfirm(List<PositionParas> transferAmountItem)
        {
            InitColorSetting();
            m_TransferAmountItem = transferAmountItem;
            InitializeComponent();
            setupControlsEN();
            m_DgvObject = gvPosition.DataGridView;
            InitDataGridView();
            // Clearing on every selection change keeps full-row selection from ever showing a
            // highlighted row.
            m_DgvObject.SelectionChanged += m_DgvObject_SelectionChanged;
            SetThemes();
            gvPosition.SetDisplayRowsNumber(7);
            DoDoubleBuffered(m_DgvObject, setting: true);
        }

        private void m_DgvObject_SelectionChanged(object sender, EventArgs e)
        {
            m_DgvObject.ClearSelection();
        }

        private void InitColorSetting()
        {
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            currencyTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
        }

        /// <summary>
        /// DoubleBuffered is a protected member of Control, so it is set through reflection with
        /// NonPublic binding flags; the setting is meant to reduce flicker while the grid repaints.
        /// </summary>
        private void DoDoubleBuffered(DataGridView dgv, bool setting)
        {
            dgv.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }

        /// <summary>
        /// Builds seven read-only, unsortable columns with fixed widths and localized headers; the
        /// array order in AddRange fixes the indexes used elsewhere.
        /// </summary>
        private void InitDataGridView()
        {
            gvPosition.BackColor = Common.getCommonDisplayColor().cn_BG;
            gvPosition.DataGridView.IsResizeColumn = false;
            m_DgvObject.BackgroundColor = Common.getCommonDisplayColor().cc_BG;
            m_DgvObject.AllowUserToAddRows = false;
            m_DgvObject.AllowUserToDeleteRows = false;
            m_DgvObject.AllowUserToOrderColumns = false;
            m_DgvObject.AllowUserToResizeColumns = false;
            m_DgvObject.AllowUserToResizeRows = false;
            m_DgvObject.RowHeadersVisible = false;
            m_DgvObject.EnableHeadersVisualStyles = false;
            m_DgvObject.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Three styles: centred common text, centred currency-pair colour, and right-aligned
            // common text for the numeric columns 3 to 5.
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle
            {
                ForeColor = commonTextColor,
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                ForeColor = currencyTextColor
            };
            DataGridViewCellStyle defaultCellStyle2 = new DataGridViewCellStyle
            {
                ForeColor = commonTextColor,
                Alignment = DataGridViewContentAlignment.MiddleRight
            };
            ResourceManager resourceManager = new ResourceManager(typeof(Order));
            DataGridViewTextBoxColumn item = new DataGridViewTextBoxColumn
            {
                HeaderText = resourceManager.GetString("020009", _culInfo),
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 105,
                DefaultCellStyle = defaultCellStyle
            };
            DataGridViewTextBoxColumn item2 = new DataGridViewTextBoxColumn
            {
                HeaderText = resourceManager.GetString("020008", _culInfo),
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 85
            };
            item2.CellTemplate.Style = dataGridViewCellStyle;
            DataGridViewImageColumn item3 = new DataGridViewImageColumn
            {
                HeaderText = resourceManager.GetString("020010", _culInfo),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 40,
                ReadOnly = true,
                DefaultCellStyle = defaultCellStyle
            };
            DataGridViewTextBoxColumn item4 = new DataGridViewTextBoxColumn
            {
                HeaderText = resourceManager.GetString("020006", _culInfo),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 75,
                ReadOnly = true,
                DefaultCellStyle = defaultCellStyle2
            };
            DataGridViewTextBoxColumn item5 = new DataGridViewTextBoxColumn
            {
                HeaderText = resourceManager.GetString("020004", _culInfo),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 100,
                ReadOnly = true,
                DefaultCellStyle = defaultCellStyle2
            };
            DataGridViewTextBoxColumn item6 = new DataGridViewTextBoxColumn
            {
                HeaderText = resourceManager.GetString("019015", _culInfo),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 91,
                ReadOnly = true,
                DefaultCellStyle = defaultCellStyle2
            };
            DataGridViewTextBoxColumn item7 = new DataGridViewTextBoxColumn
            {
                HeaderText = resourceManager.GetString("019006", _culInfo),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 110,
                ReadOnly = true,
                DefaultCellStyle = defaultCellStyle
            };
            // Index order 0 to 6 here must stay in step with ColumnIndex, with the literal indexes
            // 4 and 5 in SetDataForDataGridView, and with the font indexes in SetThemes.
            m_DgvObject.Columns.AddRange(new DataGridViewColumn[7]
			{
				item,
				item2,
				item3,
				item4,
				item5,
				item6,
				item7
			});
            // The header style uses the shared display colours with 3 px vertical padding; headers
            // and row template both use a height of 22.
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle2.BackColor = Common.getCommonDisplayColor().cn_BG;
            dataGridViewCellStyle2.ForeColor = Common.getCommonDisplayColor().cn_FG;
            dataGridViewCellStyle2.Padding = new Padding(0, 3, 0, 3);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_DgvObject.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            m_DgvObject.ColumnHeadersHeight = 22;
            m_DgvObject.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            m_DgvObject.RowTemplate.Height = 22;
        }

        /// <summary>
        /// Adds one row per item in list order, so row i matches item i; this holds because the
        /// grid starts empty and Load calls this once. Column 2 shows the buy image when
        /// sellBuyType is 1 and the sell image for any other value.
        /// </summary>
        private void SetDataForDataGridView()
        {
            if (m_TransferAmountItem == null || m_TransferAmountItem.Count == 0)
            {
                return;
            }
            for (int i = 0; i < m_TransferAmountItem.Count; i++)
            {
                Image image = ColorSetting.getSellImageDefault();
                if (m_TransferAmountItem[i].sellBuyType == 1)
                {
                    image = ColorSetting.getBuyImageDefault();
                }
                m_DgvObject.Rows.Add(m_TransferAmountItem[i].positionID, m_TransferAmountItem[i].currencyPair, image, m_TransferAmountItem[i].remainLotNumber, m_TransferAmountItem[i].unrealizedSwap, m_TransferAmountItem[i].transferAmount, m_TransferAmountItem[i].dealingDateTime);
                // Colours the swap cell by sign: "-12.5" gets the minus colour and "3" the plus
                // colour. Text that does not parse leaves result at 0 and gets the zero colour. A
                // null or empty value keeps the row default colour.
                if (!string.IsNullOrEmpty(m_TransferAmountItem[i].unrealizedSwap))
                {
                    decimal result = 0m;
                    try
                    {
                        decimal.TryParse(m_TransferAmountItem[i].unrealizedSwap, out result);
                    }
                    catch (Exception ex)
                    {
                        CommonUtility.WriteLog(ex.StackTrace, Common.getCommonDisplayColor().log_Path);
                        CommonUtility.ShowErrorCodeMessage(_culInfo, base.Name, "01221", this);
                        break;
                    }
                    if (result > 0m)
                    {
                        gvPosition.DataGridView[4, i].Style.ForeColor = plusValueTextColor;
                    }
                    else if (result == 0m)
                    {
                        gvPosition.DataGridView[4, i].Style.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        gvPosition.DataGridView[4, i].Style.ForeColor = minusValueTextColor;
                    }
                }
                // An empty transfer amount skips only the colouring; the row itself was already
                // added above.
                if (string.IsNullOrEmpty(m_TransferAmountItem[i].transferAmount))
                {
                    continue;
                }
                decimal result2 = 0m;
                try
                {
                    decimal.TryParse(m_TransferAmountItem[i].transferAmount, out result2);
                }
                catch (Exception ex2)
                {
                    CommonUtility.WriteLog(ex2.StackTrace, Common.getCommonDisplayColor().log_Path);
                    CommonUtility.ShowErrorCodeMessage(_culInfo, base.Name, "01221", this);
                    break;
                }
                // Same sign rule as the swap column, applied to the transfer-amount cell in column
                // 5.
                if (result2 > 0m)
                {
                    gvPosition.DataGridView[5, i].Style.ForeColor = plusValueTextColor;
                }
                else if (result2 == 0m)
                {
                    gvPosition.DataGridView[5, i].Style.ForeColor = zeroValueTextColor;
                }
                else
                {
                    gvPosition.DataGridView[5, i].Style.ForeColor = minusValueTextColor;
                }
            }
        }

        /// <summary>
        /// Called from the Load handler. On an empty list it returns before the tooltips, the
        /// mouse-enter handlers and the custom border are set up, so the designer's FixedSingle
        /// border stays.
        /// </summary>
        private void Init()
        {
            if (m_TransferAmountItem == null || m_TransferAmountItem.Count == 0)
            {
                return;
            }
            SetDataForDataGridView();
            ResourceManager resourceManager = new ResourceManager(typeof(OrderToolTip));
            toolTip.SetToolTip(btnOrder, resourceManager.GetString("004009", _culInfo));
            toolTip.SetToolTip(btnBack, resourceManager.GetString("004012", _culInfo));
            // Applies the application-wide tooltip setting as the starting state.
            Tooltip(Workspace.TooltipVisible);
            btnOrder.MouseEnter += btnOrder_MouseEnter;
            btnBack.MouseEnter += btnBack_MouseEnter;
            // The stock border is turned off because flPanelTop_Paint draws its own outline in the
            // theme border colour.
            flPanelTop.BorderStyle = BorderStyle.None;
            flPanelTop.Paint += flPanelTop_Paint;
        }

        private void flPanelTop_Paint(object sender, PaintEventArgs e)
        {
            // DrawRectangle with a 1 px pen covers width+1 by height+1 pixels. Subtracting 2 keeps
            // the right and bottom edges one pixel inside, so a client width of 625 draws from x 0
            // to x 623.
            Rectangle rectangle = new Rectangle(new Point(0, 0), new Size(flPanelTop.ClientRectangle.Width - 2, flPanelTop.ClientRectangle.Height - 2));
            e.Graphics.DrawRectangle(new Pen(Common.getCommonDisplayColor().bn_BD), rectangle);
        }

        /// <summary>
        /// Applies form colours and fonts from the shared display settings; columns 1 and 6 keep
        /// their default font.
        /// </summary>
        private void SetThemes()
        {
            base.BackColor = Common.getCommonDisplayColor().fm_BG;
            flPanelPanelMain.BackColor = Common.getCommonDisplayColor().fm_BG;
            flPanelTop.BackColor = Common.getCommonDisplayColor().fm_BG;
            panelTop.BackColor = Common.getCommonDisplayColor().fm_BG;
            tlPanelButton.BackColor = Common.getCommonDisplayColor().fm_BG;
            userCtrlTitle.Label.Font = Common.getCommonDisplayColor().bf_lb;
            btnOrder.Font = Common.getCommonDisplayColor().bf_lb;
            btnBack.Font = Common.getCommonDisplayColor().bf_lb;
            userCtrlTitle.Label.Font = Common.getCommonDisplayColor().bf_lb;
            // Adds one pixel each time it runs; it is called once, from the constructor.
            userCtrlTitle.Label.Height++;
            gvPosition.DataGridView.ColumnHeadersDefaultCellStyle.Font = Common.getCommonDisplayColor().bf_lb;
            gvPosition.DataGridView.Columns[0].DefaultCellStyle.Font = Common.getCommonDisplayColor().bf_lb;
            gvPosition.DataGridView.Columns[2].DefaultCellStyle.Font = Common.getCommonDisplayColor().bf_lb;
            gvPosition.DataGridView.Columns[3].DefaultCellStyle.Font = Common.getCommonDisplayColor().bf_lb;
            gvPosition.DataGridView.Columns[4].DefaultCellStyle.Font = Common.getCommonDisplayColor().bf_lb;
            gvPosition.DataGridView.Columns[5].DefaultCellStyle.Font = Common.getCommonDisplayColor().bf_lb;
            // This row-wide foreground colour applies only where a cell has no colour of its own,
            // as the sign-coloured cells in columns 4 and 5 do.
            m_DgvObject.RowsDefaultCellStyle.ForeColor = commonTextColor;
        }

        /// <summary>
        /// Stores the flag for the mouse-enter handlers and switches the ToolTip's Active state to
        /// match.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            m_isEnableToolTip = enable;
            if (enable)
            {
                toolTip.Active = true;
            }
            else
            {
                toolTip.Active = false;
            }
        }

        /// <summary>
        /// Calls the base setup first, then replaces the designer's title and button texts with
        /// strings from the Order resources for the current culture.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            ResourceManager resourceManager = new ResourceManager(typeof(Order));
            Text = resourceManager.GetString("004010", _culInfo);
            userCtrlTitle.Label.Text = resourceManager.GetString("004015", _culInfo);
            btnOrder.Text = resourceManager.GetString("004002", _culInfo);
            btnBack.Text = resourceManager.GetString("004003", _culInfo);
            btnOrder.EnableFocus = true;
            btnBack.EnableFocus = true;
        }

        /// <summary>
        /// Rows are filled here rather than in the constructor, so the grid is populated when the
        /// form loads, before its location is adjusted.
        /// </summary>
        private void SYLENEX064001_Load(object sender, EventArgs e)
        {
            Init();
            SYLENEX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// The button's DialogResult property is also OK, so a modal dialog closes with OK either
        /// way.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Enter confirms and Escape cancels. Setting DialogResult on a modal form closes it, so
        /// these keys work whichever control has focus.
        /// </summary>
        private void SYLENEX064001_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                base.DialogResult = DialogResult.OK;
            }
            if (e.KeyCode == Keys.Escape)
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Both buttons re-apply the stored flag on hover, so the tooltip shows only when it is
        /// enabled.
        /// </summary>
        private void btnBack_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, m_isEnableToolTip);
        }

        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, m_isEnableToolTip);
        }

        /// <summary>
        /// components owns the ToolTip, which was created with this container, so disposing it
        /// releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests a top-down flow panel holding the bordered grid panel above a four-column button
        /// table. The outer 50% columns centre the two buttons, and the Load and KeyDown handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flPanelPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.gvPosition = new Penguin.Controls.DataGridViewWithScrollBar();
            this.userCtrlTitle = new Penguin.Controls.UserControl2();
            this.tlPanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnBack = new Penguin.Controls.Components.PCButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flPanelPanelMain.SuspendLayout();
            this.flPanelTop.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tlPanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelPanelMain
            // 
            this.flPanelPanelMain.AutoSize = true;
            this.flPanelPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelPanelMain.Controls.Add(this.flPanelTop);
            this.flPanelPanelMain.Controls.Add(this.tlPanelButton);
            this.flPanelPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelPanelMain.Location = new System.Drawing.Point(2, 3);
            this.flPanelPanelMain.Name = "flPanelPanelMain";
            this.flPanelPanelMain.Size = new System.Drawing.Size(627, 381);
            this.flPanelPanelMain.TabIndex = 0;
            // 
            // flPanelTop
            // 
            this.flPanelTop.AutoSize = true;
            this.flPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flPanelTop.Controls.Add(this.panelTop);
            this.flPanelTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelTop.Location = new System.Drawing.Point(3, 3);
            this.flPanelTop.Name = "flPanelTop";
            this.flPanelTop.Padding = new System.Windows.Forms.Padding(3);
            this.flPanelTop.Size = new System.Drawing.Size(631, 347);
            this.flPanelTop.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.gvPosition);
            this.panelTop.Controls.Add(this.userCtrlTitle);
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(623, 222);
            this.panelTop.TabIndex = 0;
            // 
            // gvPosition
            // 
            this.gvPosition.Location = new System.Drawing.Point(6, 30);
            this.gvPosition.Margin = new System.Windows.Forms.Padding(0);
            this.gvPosition.Name = "gvPosition";
            this.gvPosition.Size = new System.Drawing.Size(610, 18);
            this.gvPosition.TabIndex = 0;
            this.gvPosition.TabStop = false;
            // 
            // userCtrlTitle
            // 
            this.userCtrlTitle.Location = new System.Drawing.Point(6, 6);
            this.userCtrlTitle.Name = "userCtrlTitle";
            this.userCtrlTitle.Size = new System.Drawing.Size(610, 17);
            this.userCtrlTitle.TabIndex = 1012;
            // 
            // tlPanelButton
            // 
            this.tlPanelButton.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlPanelButton.ColumnCount = 4;
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanelButton.Controls.Add(this.btnOrder, 1, 0);
            this.tlPanelButton.Controls.Add(this.btnBack, 2, 0);
            this.tlPanelButton.Location = new System.Drawing.Point(0, 353);
            this.tlPanelButton.Margin = new System.Windows.Forms.Padding(0);
            this.tlPanelButton.Name = "tlPanelButton";
            this.tlPanelButton.RowCount = 1;
            this.tlPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPanelButton.Size = new System.Drawing.Size(577, 28);
            this.tlPanelButton.TabIndex = 8;
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOrder.Location = new System.Drawing.Point(210, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(75, 21);
            this.btnOrder.TabIndex = 4;
            this.btnOrder.Text = "回振依頼";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Location = new System.Drawing.Point(291, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 21);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "戻る";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SwapPointTransferConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(626, 384);
            this.Controls.Add(this.flPanelPanelMain);
            this.KeyPreview = true;
            this.Name = "SwapPointTransferConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SYLENEX064001";
            this.Load += new System.EventHandler(this.SYLENEX064001_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SYLENEX064001_KeyDown);
            this.flPanelPanelMain.ResumeLayout(false);
            this.flPanelPanelMain.PerformLayout();
            this.flPanelTop.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tlPanelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Names for the column indexes fixed by the AddRange order; for example,
        /// OpenSwapProfitLoss = 4 is the column coloured by the sign of unrealizedSwap.
        /// </summary>
        public enum ColumnIndex
        {
            PositionID = 0,
            CurrencyPair = 1,
            SellBuy = 2,
            RemainLot = 3,
            OpenSwapProfitLoss = 4,
            TransferAmount = 5,
            DealtDateTime = 6
        }

        /// <summary>
        /// Column widths in pixels, the same values set on the columns in InitDataGridView; for
        /// example, PositionID is 105.
        /// </summary>
        public enum ColumnWidth
        {
            PositionID = 105,
            CurrencyPair = 85,
            SellBuy = 40,
            RemainLot = 75,
            OpenSwapProfitLoss = 100,
            TransferAmount = 91,
            DealtDateTime = 110
        }
    }
}
