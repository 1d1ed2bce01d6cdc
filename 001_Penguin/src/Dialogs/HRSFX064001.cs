/*
 * Shows a confirmation dialog for closing a group of positions in one order: a read-only grid
 * lists the positions, a label shows the close method, and a method-specific control below them
 * shows the order details. The constructor builds the grid columns, theme and texts. The data is
 * filled in only when the form loads, when Init reads the PackageCloseOrderParas passed to the
 * constructor. The user then confirms or backs out with the buttons, Enter or Escape, and the
 * caller reads the result from DialogResult.
 */
using Penguin.Controls;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;

using System;
using System.Drawing;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
using Penguin.AppCode;

using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Forms;

namespace Penguin.Dialogs
{
    public partial class HRSFX064001 : MasterDialog
    {
        public Controls.HRSFX064001.CtrlConfirmPackageCloseNormal normalCtrl;
        public Controls.HRSFX064001.CtrlConfirmPackageCloseOCO ocoCtrl;

        /// <summary>
        /// The only data source for the grid, the method label and the detail control. It is read
        /// once, by Init during Load.
        /// </summary>
        private PackageCloseOrderParas m_CloseOrderParas;

        private DataGridView m_DgvObject;

        private bool m_isEnableToolTip;

        /// <summary>
        /// Cached before InitializeComponent runs, so that InitDataGridView and SetThemes can use
        /// it for the cell text colour.
        /// </summary>
        private Color commonTextColor;

        /// <summary>
        /// Returns the same object the constructor received. Assigning a new value after Load does
        /// not refresh the grid or the detail control, because Init runs only once.
        /// </summary>
        public PackageCloseOrderParas CloseOrderParas
        {
            get { return m_CloseOrderParas; }
            set { m_CloseOrderParas = value; }
        }

        #region Constructor And Destructor

        public HRSFX064001(PackageCloseOrderParas closeOrderItem)
        {
            // Must run before InitDataGridView, because the cell styles built there copy
            // commonTextColor at that moment.
            InitColorSetting();

            m_CloseOrderParas = closeOrderItem;

            InitializeComponent();

            // Replaces the designer's placeholder texts with localized strings looked up through
            // _culInfo.
            setupControlsEN();

            // The inner grid is cached here because InitDataGridView, SetThemes and the selection
            // handler all work on m_DgvObject, so it must be set before any of them run.
            m_DgvObject = gvPosition.DataGridView;

            // Lets the container grow or shrink to whichever detail control ChangeControl puts in
            // it. The dialog's auto-sizing panels then resize with it.
            panelContainer.AutoSize = true;
            panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            InitDataGridView();

            m_DgvObject.SelectionChanged += new EventHandler(m_DgvObject_SelectionChanged);

            // Must follow InitDataGridView, because it sets fonts on Columns[0] to Columns[5],
            // which exist only after AddRange.
            SetThemes();

            gvPosition.SetDisplayRowsNumber(7);

            DoDoubleBuffered(m_DgvObject, true);
        }
        #endregion

        #region Event

        /// <summary>
        /// Clears every selection as soon as it happens, so the grid stays display-only and no row
        /// is left highlighted even though FullRowSelect is on.
        /// </summary>
        private void m_DgvObject_SelectionChanged(object sender, EventArgs e)
        {
            m_DgvObject.ClearSelection();
        }

        #endregion

        #region Method

        private void InitColorSetting()
        {
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
        }

        /// <summary>
        /// Sets a non-public instance property, looked up by reflection on the grid's runtime type,
        /// to the given value.
        /// </summary>
        private void DoDoubleBuffered(DataGridView dgv, bool setting)
        {
            Type dgvType = dgv.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty(js.bta(194564), System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }

        /// <summary>
        /// Adds six read-only, unsortable columns in the order that SetDataForDataGridView passes
        /// its values to Rows.Add. Centre-aligned styles go to the ID, image and date columns, and
        /// right-aligned styles to the lot and price columns.
        /// </summary>
        private void InitDataGridView()
        {
            gvPosition.BackColor = Common.Theme.f101311;
            gvPosition.DataGridView.IsResizeColumn = false;

            m_DgvObject.BackgroundColor = Common.Theme.f101310;
            m_DgvObject.AllowUserToAddRows = false;               //行追加禁止
            m_DgvObject.AllowUserToDeleteRows = false;            //行削除禁止
            m_DgvObject.AllowUserToOrderColumns = false;          //列移動動作禁止
            m_DgvObject.AllowUserToResizeColumns = false;         //カラムサイズ変更動作禁止
            m_DgvObject.AllowUserToResizeRows = false;            //行列変更動作禁止
            m_DgvObject.RowHeadersVisible = false;                //行ヘッダ非表示
            m_DgvObject.EnableHeadersVisualStyles = false;
            m_DgvObject.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            DataGridViewCellStyle positionIDCellStyle = new DataGridViewCellStyle();
            positionIDCellStyle.ForeColor = commonTextColor;
            positionIDCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewCellStyle numberLotCellStyle = new DataGridViewCellStyle();
            numberLotCellStyle.ForeColor = commonTextColor;
            numberLotCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            System.Resources.ResourceManager Sentence = new System.Resources.ResourceManager(typeof(Order));

            // 列オブジェクトの追加
            DataGridViewTextBoxColumn tbc_PositionID = new DataGridViewTextBoxColumn();
            tbc_PositionID.HeaderText = Sentence.GetString(js.bta(194807), _culInfo);
            tbc_PositionID.ReadOnly = true;
            tbc_PositionID.SortMode = DataGridViewColumnSortMode.NotSortable;
            tbc_PositionID.Width = (int)ColumnWidth.PositionID;
            tbc_PositionID.DefaultCellStyle = positionIDCellStyle;

            DataGridViewImageColumn img_SellBuy = new DataGridViewImageColumn();
            img_SellBuy.HeaderText = Sentence.GetString(js.bta(194786), _culInfo);
            img_SellBuy.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The width is hard-coded here, but it equals ColumnWidth.SellBuy.
            img_SellBuy.Width = 40;
            img_SellBuy.ReadOnly = true;
            img_SellBuy.DefaultCellStyle = positionIDCellStyle;

            DataGridViewTextBoxColumn tbc_RemainLot = new DataGridViewTextBoxColumn();
            tbc_RemainLot.HeaderText = Sentence.GetString(js.bta(194772), _culInfo);
            tbc_RemainLot.SortMode = DataGridViewColumnSortMode.NotSortable;
            tbc_RemainLot.Width = (int)ColumnWidth.RemainLot;
            tbc_RemainLot.ReadOnly = true;
            tbc_RemainLot.DefaultCellStyle = numberLotCellStyle;

            DataGridViewTextBoxColumn tbc_CloseLot = new DataGridViewTextBoxColumn();
            tbc_CloseLot.HeaderText = Sentence.GetString(js.bta(196564), _culInfo);
            tbc_CloseLot.SortMode = DataGridViewColumnSortMode.NotSortable;
            tbc_CloseLot.Width = (int)ColumnWidth.CloseLot;
            tbc_CloseLot.ReadOnly = true;
            tbc_CloseLot.DefaultCellStyle = numberLotCellStyle;

            DataGridViewTextBoxColumn tbc_DealtPrice = new DataGridViewTextBoxColumn();
            tbc_DealtPrice.HeaderText = Sentence.GetString(js.bta(196575), _culInfo);
            tbc_DealtPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            tbc_DealtPrice.Width = (int)ColumnWidth.DealtPrice;
            tbc_DealtPrice.ReadOnly = true;
            tbc_DealtPrice.DefaultCellStyle = numberLotCellStyle;

            DataGridViewTextBoxColumn tbc_DealtDateTime = new DataGridViewTextBoxColumn();
            tbc_DealtDateTime.HeaderText = Sentence.GetString(js.bta(196554), _culInfo);
            tbc_DealtDateTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            tbc_DealtDateTime.Width = (int)ColumnWidth.DealtDateTime;
            tbc_DealtDateTime.ReadOnly = true;
            tbc_DealtDateTime.DefaultCellStyle = positionIDCellStyle;

            // 列定義の追加
            m_DgvObject.Columns.AddRange(tbc_PositionID, img_SellBuy, tbc_RemainLot, tbc_CloseLot, tbc_DealtPrice,
                tbc_DealtDateTime);

            // 列ヘッダの文字修飾
            DataGridViewCellStyle headerstye = new DataGridViewCellStyle();
            headerstye.BackColor = Common.Theme.f101311;
            headerstye.ForeColor = Common.Theme.f101314;
            headerstye.Padding = new Padding(0, 3, 0, 3);
            headerstye.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_DgvObject.ColumnHeadersDefaultCellStyle = headerstye;
            m_DgvObject.ColumnHeadersHeight = 22;
            m_DgvObject.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            // Header and row heights are both 22 pixels.
            m_DgvObject.RowTemplate.Height = 22;
        }

        /// <summary>
        /// Adds one row per position, with values in the same order as the columns. It assumes
        /// m_CloseOrderParas is non-null, which Init checks before calling it.
        /// </summary>
        private void SetDataForDataGridView()
        {
            if (m_CloseOrderParas.ListPosition == null || m_CloseOrderParas.ListPosition.Count == 0)
            {
                return;
            }

            // The buy/sell icon is chosen once, from the first position only, and all rows share
            // it. For example, with three positions whose first has sellBuyType 1, all three rows
            // show the buy image. Any other value gives the sell image.
            Image image = ColorSetting.getSellImageDefault();
            if (m_CloseOrderParas.ListPosition[0].sellBuyType == 1)
            {
                image = ColorSetting.getBuyImageDefault();
            }

            for (int i = 0; i < m_CloseOrderParas.ListPosition.Count; i++)
            {
                m_DgvObject.Rows.Add(m_CloseOrderParas.ListPosition[i].positionID
                    , image
                    , m_CloseOrderParas.ListPosition[i].remainLotNumber
                    , m_CloseOrderParas.ListPosition[i].dealingLotNumber
                    , m_CloseOrderParas.ListPosition[i].dealingPrice
                    , m_CloseOrderParas.ListPosition[i].dealingDateTime);
            }
        }

        /// <summary>
        /// Runs from the Load handler. With no parameters, or an empty position list, it returns at
        /// once and leaves the grid empty, the panel blank and the tooltips unset.
        /// </summary>
        private void Init()
        {
            if (m_CloseOrderParas == null || m_CloseOrderParas.ListPosition == null
                || m_CloseOrderParas.ListPosition.Count == 0)
            {
                return;
            }

            // Shows the display text for the order method, or nothing when the dictionary has no
            // entry for that code.
            if (Common.dicOrderMethod.ContainsKey(m_CloseOrderParas.OrderMethod))
                lblDispOrderMethod.Text = Common.dicOrderMethod[m_CloseOrderParas.OrderMethod];
            else
                lblDispOrderMethod.Text = string.Empty;

            SetDataForDataGridView();

            // Chooses the detail control to match the same OrderMethod value used for the label.
            ChangeControl(m_CloseOrderParas.OrderMethod);

            System.Resources.ResourceManager Sentence = new System.Resources.ResourceManager(typeof(OrderToolTip));

            toolTip.SetToolTip(btnOrder, Sentence.GetString(js.bta(196194), _culInfo));
            toolTip.SetToolTip(btnBack, Sentence.GetString(js.bta(196203), _culInfo));

            // Applies the workspace tooltip setting after the texts are assigned. It also stores
            // the flag that the MouseEnter handlers pass on.
            this.Tooltip(Workspace.TooltipVisible);

            btnOrder.MouseEnter += new EventHandler(btnOrder_MouseEnter);
            btnBack.MouseEnter += new EventHandler(btnBack_MouseEnter);
            // The designer's single border is turned off and replaced by the custom outline drawn
            // in flPanelTop_Paint.
            this.flPanelTop.BorderStyle = System.Windows.Forms.BorderStyle.None;
            flPanelTop.Paint += new PaintEventHandler(flPanelTop_Paint);
        }

        /// <summary>
        /// Draws the outline in the light silver theme colour. GDI+ DrawRectangle covers width plus
        /// one pixel, so subtracting 2 keeps the right and bottom edges inside the client area. For
        /// example, a 571 by 347 client area gives a 569 by 345 rectangle.
        /// </summary>
        private void flPanelTop_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle r = new Rectangle(
                new Point(0, 0),
                new Size(flPanelTop.ClientRectangle.Width - 2,
                         flPanelTop.ClientRectangle.Height - 2));
            e.Graphics.DrawRectangle(new Pen(Common.Theme.ls_light_silver), r);
        }

        /// <summary>
        /// Swaps the content of panelContainer for a new control built from ListOrderData, and
        /// localizes it with _culInfo. An unknown method code leaves the panel as it was. Only the
        /// field for the chosen method is reassigned, so the other field keeps any control from an
        /// earlier call.
        /// </summary>
        public void ChangeControl(int orderMethod)
        {
            switch (orderMethod)
            {
                case (int)Common.eCloseOrderMethod.Normal:
                    panelContainer.Controls.Clear();
                    normalCtrl = new Controls.HRSFX064001.CtrlConfirmPackageCloseNormal(m_CloseOrderParas.ListOrderData);
                    normalCtrl.ApplyLanguage(_culInfo);
                    panelContainer.Controls.Add(normalCtrl);
                    break;
                case (int)Common.eCloseOrderMethod.OCO:
                    panelContainer.Controls.Clear();
                    ocoCtrl = new Controls.HRSFX064001.CtrlConfirmPackageCloseOCO(m_CloseOrderParas.ListOrderData);
                    ocoCtrl.ApplyLanguage(_culInfo);
                    panelContainer.Controls.Add(ocoCtrl);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies the theme's background to every container and the theme font to labels, buttons,
        /// headers and cells. Column 1 is skipped because it holds images, not text.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = Common.Theme.f101312;
            flPanelPanelMain.BackColor = Common.Theme.f101312;
            flPanelTop.BackColor = Common.Theme.f101312;
            panelTop.BackColor = Common.Theme.f101312;
            panelContainer.BackColor = Common.Theme.f101312;
            tlPanelButton.BackColor = Common.Theme.f101312;

            userCtrlTitle.Label.Font = Common.Theme.f102426;

            lblCloseMethodTitle.ForeColor = Common.Theme.f101314;
            lblDispOrderMethod.ForeColor = Common.Theme.f101314;
            lblCloseMethodTitle.Font = Common.Theme.f102426;
            lblDispOrderMethod.Font = Common.Theme.f102426;
            btnOrder.Font = Common.Theme.f102426;
            btnBack.Font = Common.Theme.f102426;

            // Contorols
            userCtrlTitle.Label.Font = Common.Theme.f102426;
            // Grows the title label by one pixel after its font is set.
            userCtrlTitle.Label.Height += 1;

            gvPosition.DataGridView.ColumnHeadersDefaultCellStyle.Font = Common.Theme.f102426;
            gvPosition.DataGridView.Columns[0].DefaultCellStyle.Font = Common.Theme.f102426;
            gvPosition.DataGridView.Columns[2].DefaultCellStyle.Font = Common.Theme.f102426;
            gvPosition.DataGridView.Columns[3].DefaultCellStyle.Font = Common.Theme.f102426;
            gvPosition.DataGridView.Columns[4].DefaultCellStyle.Font = Common.Theme.f102426;
            gvPosition.DataGridView.Columns[5].DefaultCellStyle.Font = Common.Theme.f102426;

            m_DgvObject.RowsDefaultCellStyle.ForeColor = commonTextColor;
        }

        /// <summary>
        /// Sets the tooltip component's Active flag and remembers the choice in m_isEnableToolTip
        /// for the MouseEnter handlers.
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
        #endregion

        #region Language

        /// <summary>
        /// Runs in the constructor after InitializeComponent, so these resource strings override
        /// the designer texts. The caption, grid headers and detail control are localized through
        /// the same _culInfo.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();

            System.Resources.ResourceManager Sentence = new System.Resources.ResourceManager(typeof(Order));

            this.Text = Sentence.GetString(js.bta(196135), _culInfo);
            lblCloseMethodTitle.Text = Sentence.GetString(js.bta(193464), _culInfo);
            userCtrlTitle.Label.Text = Sentence.GetString(js.bta(193433), _culInfo);
            btnOrder.Text = Sentence.GetString(js.bta(193140), _culInfo);
            btnBack.Text = Sentence.GetString(js.bta(193149), _culInfo);

            btnOrder.EnableFocus = true;
            btnBack.EnableFocus = true;
        }
        #endregion

        #region Button Event

        /// <summary>
        /// Fills the dialog when it loads. MakeValidFormLocation then runs after Init has sized the
        /// content.
        /// </summary>
        private void HRSFX064001_Load(object sender, EventArgs e)
        {
            this.Init();

            HRSFX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns this value to the caller.
        /// Back does the same with Cancel.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Method

        private void HRSFX064001_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so Enter confirms and Escape goes back even while a child
            // control has focus; Enter on the Back button goes back.
            if (e.KeyCode == Keys.Enter)
            {
                this.DialogResult = btnBack.ContainsFocus ? DialogResult.Cancel : DialogResult.OK;
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
        }

        /// <summary>
        /// Both buttons share the same MouseEnter behaviour, which applies the stored tooltip flag
        /// to the tooltip component.
        /// </summary>
        private void btnBack_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, m_isEnableToolTip);
        }

        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, m_isEnableToolTip);
        }
        #endregion

        /// <summary>
        /// Pixel widths for the grid columns. SellBuy matches the 40 set directly in
        /// InitDataGridView.
        /// </summary>
        public enum ColumnWidth
        {
            PositionID = 120,
            SellBuy = 40,
            RemainLot = 85,
            CloseLot = 85,
            DealtPrice = 80,
            DealtDateTime = 120
        }

        /// <summary>
        /// Positions match the AddRange order in InitDataGridView. SetThemes uses the same
        /// positions as plain numbers.
        /// </summary>
        public enum ColumnIndex
        {
            PositionID = 0,
            SellBuy,
            RemainLot,
            CloseLot,
            DealtPrice,
            DealtDateTime
        }
    }
}
