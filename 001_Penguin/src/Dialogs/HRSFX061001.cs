/*
 * Shows a confirmation dialog for an order change and returns OK or Cancel through DialogResult.
 * The constructors build the designer layout, apply theme colours and localized captions, and
 * store the change parameters. On Load, Init reads the first order entry to set the change type,
 * the order method and the lot number. AddControls then uses the type and method to show either
 * the currency-pair/cross-order section or a position panel, and adds one method-specific
 * confirmation control to panelContainer. While a position panel is shown, its profit/loss is
 * refreshed from PositionUpdateManager until FormClosed detaches the handler.
 */
using ColorSchema = Penguin.AppCode.ThemeManager;
namespace Penguin.Dialogs
{
    using Penguin.AppCode;
    using Penguin.AppCode.Data;
    using Penguin.AppCode.Data.Setting;
    using Penguin.Controls.HRSFX061001;
    using Penguin.Controls.SYLENEX061001;
    using Penguin.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class HRSFX061001 : MasterDialog
    {
        /// <summary>
        /// Supplied by the caller and read on Load. Init and AddControls use only
        /// ListOrderParas[0], plus PositionParas for type 2.
        /// </summary>
        private Penguin.AppCode.Data.ChangeOrderParas m_ChangeOrderParas;
        /// <summary>
        /// Selects the layout in AddControls: 1 shows the order-method label and
        /// currency/cross-order panel, 2 shows the close-position panel; any other value adds no
        /// section control.
        /// </summary>
        private int m_ChangeOrderType;
        /// <summary>
        /// At most one of these method-specific controls is created per dialog; the others stay
        /// null. Each is built with this dialog as its constructor argument.
        /// </summary>
        public CtrConfirmChangeOrderNormal normalUserCtrl;
        public CtrlConfirmChangeOrderOCO ocoUserCtrl;
        public CtrConfirmChangeOrderIFDONE ifDoneUserCtrl;
        public CtrConfirmChangeOrderIFOCO ifOcoUserCtrl;
        public CtrlConfirmIFDONESpecifiedClose ifDoneSpecCloseCtrl;
        public CtrConfirmIFOCOSpecifiedClose ifOCOSpecCloseCtrl;
        public CtrlConfirmPositionPanel postionPanelCtrl;
        public CtrlConfirmNormalSpecifiedClose normalSpecCloseCtrl;
        /// <summary>
        /// Method number from Common.ChangeOrderSubIDToOrderMethod; AddControls handles the values
        /// 1 to 4 and ignores the rest.
        /// </summary>
        private int m_OrderMethod;
        /// <summary>
        /// When false, pressing Order or Enter shows the "not changed" message and cancels instead
        /// of returning OK. The parameterless constructor leaves it false.
        /// </summary>
        private bool m_IsChangeData;
        /// <summary>
        /// Cached by Tooltip so the button MouseEnter handlers can re-apply the current tooltip
        /// setting.
        /// </summary>
        private bool m_isEnableToolTip;
        /// <summary>
        /// Captured once at construction and passed to the position panel, so a later theme switch
        /// does not affect them.
        /// </summary>
        private Color currencyPairsTextColor;
        private Color commonTextColor;
        private IContainer components;
        private Label lblCrossOrder;
        private Label lblCurrencyPair;
        private FlowLayoutPanel flPanelMain;
        private FlowLayoutPanel flPanelTop;
        private Panel panelContainer;
        private TableLayoutPanel tlPanelButton;
        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnBack;
        private Panel panelDiffCloseOrder;
        private Panel panelCommon;
        private Label lblOrderMethod;
        private Panel panelCloseOrder;
        private Label lblCloseMethod;
        private Label lblDispOrderMethod;
        private Label lblDispCurrencyPair;
        private Label lblDispCrossOrder;
        private ToolTip toolTip;
        private Penguin.Controls.Components.PLabel lblDispLotNumberTitle;
        private Penguin.Controls.Components.PLabel lblDispLotNumber;

        /// <summary>
        /// Init overwrites this on Load from the first order entry, so a value set before the
        /// dialog is shown does not survive Load when Init gets past its guard.
        /// </summary>
        public int OrderMethod
        {
            get
            {
                return this.m_OrderMethod;
            }
            set
            {
                this.m_OrderMethod = value;
            }
        }

        public int ChangeOrderType
        {
            get
            {
                return this.m_ChangeOrderType;
            }
            set
            {
                this.m_ChangeOrderType = value;
            }
        }

        /// <summary>
        /// Must be assigned before the form loads, because Init reads it in the Load handler.
        /// </summary>
        public ChangeOrderParas ChangeOrderParas
        {
            get
            {
                return this.m_ChangeOrderParas;
            }
            set
            {
                this.m_ChangeOrderParas = value;
            }
        }

        public HRSFX061001()
        {
            // Colours are read before InitializeComponent and setupControlsEN runs after it,
            // because the captions are written into controls that the designer code creates.
            this.InitColorSetting();
            this.m_ChangeOrderParas = new ChangeOrderParas();
            this.InitializeComponent();
            this.SetThemes();
            this.setupControlsEN();
        }

        public HRSFX061001(bool isChangeData, ChangeOrderParas changeOrderParas)
        {
            this.InitColorSetting();
            this.m_IsChangeData = isChangeData;
            this.m_ChangeOrderParas = changeOrderParas;
            this.InitializeComponent();
            this.SetThemes();
            this.setupControlsEN();
        }

        private void InitColorSetting()
        {
            this.commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            this.currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        public void Init()
        {
            // Returns early without a first order entry; the dialog then keeps its designer
            // placeholder texts and gets no method-specific control.
            if (this.ChangeOrderParas == null || this.ChangeOrderParas.ListOrderParas == null || this.ChangeOrderParas.ListOrderParas.Count == 0 || this.ChangeOrderParas.ListOrderParas[0] == null)
            {
                return;
            }
            ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            this.toolTip.SetToolTip(btnOrder, resourceManager.GetString("BUTTON_NORMAL", this._culInfo));
            this.toolTip.SetToolTip(btnBack, resourceManager.GetString("BUTTON_CANCEL", this._culInfo));
            // The handlers are attached here instead of in the designer. Every call to Init adds
            // one more subscription.
            this.btnOrder.MouseEnter += new EventHandler(this.btnOrder_MouseEnter);
            this.btnBack.MouseEnter += new EventHandler(this.btnBack_MouseEnter);

            // The designer's FixedSingle border is replaced by the rectangle drawn in
            // flPanelTop_Paint, which uses the theme border colour.
            this.flPanelTop.BorderStyle = BorderStyle.None;
            this.flPanelTop.Paint += new PaintEventHandler(this.flPanelTop_Paint);
            this.Tooltip(Workspace.TooltipVisible);
            // Type and method come from the first entry only, even when the list holds more
            // entries.
            this.m_ChangeOrderType = this.ChangeOrderParas.ListOrderParas[0].orderType;
            this.m_OrderMethod = Common.ChangeOrderSubIDToOrderMethod(this.ChangeOrderParas.ListOrderParas[0].orderMethod);
            this.lblDispLotNumber.Text = this.ChangeOrderParas.ListOrderParas[0].lotNumber.ToString();
            // Must run after the type and method fields above are set, because AddControls
            // branches on both.
            this.AddControls();
        }

        private void flPanelTop_Paint(object sender, PaintEventArgs e)
        {
            // Width and height are reduced by 2 because DrawRectangle covers width+1 by height+1
            // pixels. For a 286x266 client area the outline spans pixels 0 to 284 horizontally, so
            // the right and bottom edges stay visible.
            Rectangle clientRectangle = new Rectangle(new Point(0, 0), new Size(this.flPanelTop.ClientRectangle.Width - 2, this.flPanelTop.ClientRectangle.Height - 2));
            e.Graphics.DrawRectangle(new Pen(ColorSchema.GetCurrentFrameColorSchema().BaseBorderColor), clientRectangle);
        }

        private void AddControls()
        {
            // GrowAndShrink lets the containers resize to the control added below, and the
            // auto-sizing form follows them.
            this.panelContainer.AutoSize = true;
            this.panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelCloseOrder.AutoSize = true;
            this.panelCloseOrder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            string text = string.Empty;
            try
            {
                // For type 1 the method indexes dicOrderMethod directly. For type 2 methods 1 and
                // 3 both map to key 1, and methods 2 and 4 both map to key 2; for example type 2
                // with method 4 shows dicOrderMethod[2].
                if (this.m_ChangeOrderType == 1)
                {
                    text = Common.dicOrderMethod[this.m_OrderMethod];
                }
                else if (this.m_ChangeOrderType == 2)
                {
                    if (this.m_OrderMethod == 3)
                    {
                        text = Common.dicOrderMethod[1];
                    }
                    else if (this.m_OrderMethod == 4)
                    {
                        text = Common.dicOrderMethod[2];
                    }
                    else if (this.m_OrderMethod == 1)
                    {
                        text = Common.dicOrderMethod[1];
                    }
                    else if (this.m_OrderMethod == 2)
                    {
                        text = Common.dicOrderMethod[2];
                    }
                }
            }
            catch (Exception)
            {
            }
            this.lblDispOrderMethod.Text = text;
            if (this.m_ChangeOrderType == 1)
            {
                this.lblOrderMethod.Visible = true;
                this.panelDiffCloseOrder.Visible = true;
                this.lblDispCurrencyPair.Text = this.ChangeOrderParas.ListOrderParas[0].currencyPair;
                string text2 = string.Empty;
                try
                {
                    // An unknown crossOrder key makes the catch below log the stack trace, show an
                    // error message and return before any method control is added. The finally
                    // block still writes the empty text into lblDispCrossOrder.
                    text2 = Common.dicCrossOrder[this.ChangeOrderParas.ListOrderParas[0].crossOrder];
                }
                catch (Exception exception)
                {
                    CommonUtility.WriteLog(exception.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    CommonUtility.ShowErrorCodeMessage(this._culInfo, base.Name, "AddControls()でcrossOrderの範囲チェックでErrorException発生。", this);
                    return;
                }
                finally
                {
                    this.lblDispCrossOrder.Text = text2;
                }
                this.lblCloseMethod.Visible = false;
                this.panelCloseOrder.Visible = false;
                // Method values outside 1 to 4 return without adding a control, which leaves
                // panelContainer empty.
                switch (this.m_OrderMethod)
                {
                    case 1:
                        this.normalUserCtrl = new CtrConfirmChangeOrderNormal(this);
                        this.panelContainer.Controls.Add(this.normalUserCtrl);
                        this.normalUserCtrl.ApplyLanguage(this._culInfo);
                        return;
                    case 2:
                        this.ocoUserCtrl = new CtrlConfirmChangeOrderOCO(this);
                        this.panelContainer.Controls.Add(this.ocoUserCtrl);
                        this.ocoUserCtrl.ApplyLanguage(this._culInfo);
                        return;
                    case 3:
                        this.ifDoneUserCtrl = new CtrConfirmChangeOrderIFDONE(this);
                        this.panelContainer.Controls.Add(this.ifDoneUserCtrl);
                        this.ifDoneUserCtrl.ApplyLanguage(this._culInfo);
                        return;
                    case 4:
                        this.ifOcoUserCtrl = new CtrConfirmChangeOrderIFOCO(this);
                        this.panelContainer.Controls.Add(this.ifOcoUserCtrl);
                        this.ifOcoUserCtrl.ApplyLanguage(this._culInfo);
                        return;
                    default:
                        return;
                }
            }
            else if (this.m_ChangeOrderType == 2)
            {
                this.lblOrderMethod.Visible = false;
                this.panelDiffCloseOrder.Visible = false;
                this.lblCloseMethod.Visible = true;
                this.panelCloseOrder.Visible = true;
                // Without position data the method is left before the position panel, the rate
                // subscription and the method control are set up. Only the label visibility
                // changes above remain.
                if (this.m_ChangeOrderParas.PositionParas == null)
                {
                    return;
                }

                // The panel gets a snapshot of the position values and is told not to show
                // expected profit/loss; only its appraisal value is updated later.
                this.postionPanelCtrl = new CtrlConfirmPositionPanel(this.m_ChangeOrderParas.PositionParas.positionID, this.m_ChangeOrderParas.PositionParas.currencyPair, this.m_ChangeOrderParas.PositionParas.sellBuyType, this.m_ChangeOrderParas.PositionParas.remainLotNumber, this.m_ChangeOrderParas.PositionParas.dealingLotNumber, this.m_ChangeOrderParas.PositionParas.dealingPrice, this.m_ChangeOrderParas.PositionParas.appraisalProfitLoss, this.currencyPairsTextColor, this.commonTextColor)
                {
                    IsShowExpectedProfitLoss = false
                };
                this.panelCloseOrder.Controls.Add(this.postionPanelCtrl);
                this.postionPanelCtrl.ApplyLanguage(this._culInfo);
                // The appraisal profit or loss follows the every-second revaluation of the
                // positions (the ORD/rate push); removed when the dialog closes.
                PositionUpdateManager.PositionListRefreshed += this.PushPositionThread_UpdatePositionRate;
                // Methods 2 and 4 both use the IFOCO specified-close control, while 1 and 3 each
                // have their own control.
                switch (this.m_OrderMethod)
                {
                    case 3:
                        this.ifDoneSpecCloseCtrl = new CtrlConfirmIFDONESpecifiedClose(this);
                        this.panelContainer.Controls.Add(this.ifDoneSpecCloseCtrl);
                        this.ifDoneSpecCloseCtrl.ApplyLanguage(this._culInfo);
                        return;
                    case 4:
                        this.ifOCOSpecCloseCtrl = new CtrConfirmIFOCOSpecifiedClose(this);
                        this.panelContainer.Controls.Add(this.ifOCOSpecCloseCtrl);
                        this.ifOCOSpecCloseCtrl.ApplyLanguage(this._culInfo);
                        return;
                    case 1:
                        this.normalSpecCloseCtrl = new CtrlConfirmNormalSpecifiedClose(this);
                        this.panelContainer.Controls.Add(this.normalSpecCloseCtrl);
                        this.normalSpecCloseCtrl.ApplyLanguage(this._culInfo);
                        return;
                    case 2:
                        this.ifOCOSpecCloseCtrl = new CtrConfirmIFOCOSpecifiedClose(this);
                        this.panelContainer.Controls.Add(this.ifOCOSpecCloseCtrl);
                        this.ifOCOSpecCloseCtrl.ApplyLanguage(this._culInfo);
                        return;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// The flag is stored as well as applied, because the MouseEnter handlers re-apply it
        /// later.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            this.m_isEnableToolTip = enable;
            if (enable)
            {
                this.toolTip.Active = true;
                return;
            }
            this.toolTip.Active = false;
        }

        /// <summary>
        /// Called from both constructors after InitializeComponent. The base setup runs first, and
        /// then the captions replace the designer's placeholder texts.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.Order));

            // The title is localized only when a first order entry exists; otherwise the designer
            // text stays.
            if (this.ChangeOrderParas != null && this.ChangeOrderParas.ListOrderParas != null && this.ChangeOrderParas.ListOrderParas.Count > 0 && this.ChangeOrderParas.ListOrderParas[0] != null)
            {
                this.Text = resourceManager.GetString("HRSFX061001_001", this._culInfo);
            }
            this.lblOrderMethod.Text = resourceManager.GetString("Common_001", this._culInfo);
            this.lblCloseMethod.Text = resourceManager.GetString("POSITION_NAME", this._culInfo);
            this.lblCurrencyPair.Text = resourceManager.GetString("CURRENCYPAIR_NAME", this._culInfo);
            this.lblCrossOrder.Text = resourceManager.GetString("CROSS_NAME", this._culInfo);
            this.btnOrder.Text = resourceManager.GetString("BUTTON_NAME_CHANGE", this._culInfo);
            this.btnBack.Text = resourceManager.GetString("BUTTON_NAME_CANCEL", this._culInfo);
            this.btnBack.Text = resourceManager.GetString("BUTTON_NAME_CANCEL", this._culInfo);
            this.lblDispLotNumberTitle.Text = resourceManager.GetString("HRSFX020100_016", this._culInfo);
            this.btnBack.EnableFocus = true;
            this.btnOrder.EnableFocus = true;
        }

        /// <summary>
        /// Reads the current frame colour schema once at construction; a later theme change does
        /// not recolour this dialog.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = ColorSchema.GetCurrentFrameColorSchema().BaseFrameColor;
            this.lblCrossOrder.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.lblCurrencyPair.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.flPanelMain.BackColor = ColorSchema.GetCurrentFrameColorSchema().BaseFrameColor;
            this.flPanelTop.BackColor = ColorSchema.GetCurrentFrameColorSchema().BaseFrameColor;
            this.panelContainer.BackColor = ColorSchema.GetCurrentFrameColorSchema().BaseFrameColor;
            this.tlPanelButton.BackColor = ColorSchema.GetCurrentFrameColorSchema().BaseFrameColor;
            this.panelDiffCloseOrder.BackColor = ColorSchema.GetCurrentFrameColorSchema().BaseFrameColor;
            this.panelCommon.BackColor = ColorSchema.GetCurrentFrameColorSchema().BaseFrameColor;
            this.lblOrderMethod.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.panelCloseOrder.BackColor = ColorSchema.GetCurrentFrameColorSchema().BaseFrameColor;
            this.lblCloseMethod.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.lblDispOrderMethod.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.lblDispCurrencyPair.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.lblDispCrossOrder.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.lblCrossOrder.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblCurrencyPair.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblOrderMethod.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblCloseMethod.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblDispOrderMethod.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblDispCurrencyPair.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblDispCrossOrder.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblDispLotNumberTitle.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblDispLotNumber.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontM;
            this.lblDispLotNumberTitle.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.lblDispLotNumber.ForeColor = ColorSchema.GetCurrentFrameColorSchema().BaseFontTheme;
            this.btnOrder.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontL;
            this.btnBack.Font = ColorSchema.GetCurrentFrameColorSchema().BaseFontL;
        }

        /// <summary>
        /// Sets Cancel after the message so the caller treats the dialog as not confirmed. This
        /// also replaces the OK that btnOrder's DialogResult property sets before its Click handler
        /// runs.
        /// </summary>
        private void ShowNotChangeDialog()
        {
            ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.OrderMessages));

            CommonUtility.ShowMessage(resourceManager.GetString("E10007", this._culInfo), "Order_005", resourceManager.GetString("E10007_Button", this._culInfo), this);
            this.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnBack_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(this.toolTip, this.m_isEnableToolTip);
        }

        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(this.toolTip, this.m_isEnableToolTip);
        }

        /// <summary>
        /// Init runs before the location check, so MakeValidFormLocation sees the size the
        /// auto-sizing layout reaches after the method-specific control is added.
        /// </summary>
        private void HRSFX061001_Load(object sender, EventArgs e)
        {
            this.Init();
            HRSFX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// The button's own DialogResult is OK, so without the branch below an unchanged order
        /// would still be confirmed.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            if (!this.m_IsChangeData)
            {
                this.ShowNotChangeDialog();
                return;
            }
            this.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Repeats the Cancel that btnBack's DialogResult property already gives.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Setting
        /// DialogResult is what closes the modal dialog.
        /// </summary>
        private void HRSFX061001_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            // Enter follows the same rule as the Order button: unchanged data shows the message
            // and cancels, changed data returns OK.
            if (e.KeyCode == Keys.Return)
            {
                if (!this.m_IsChangeData)
                {
                    this.ShowNotChangeDialog();
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Detaches the handler added in AddControls, so the position manager stops calling into a
        /// closed dialog.
        /// </summary>
        private void HRSFX061001_FormClosed(object sender, FormClosedEventArgs e)
        {
            PositionUpdateManager.PositionListRefreshed -= this.PushPositionThread_UpdatePositionRate;
        }

        /// <summary>
        /// Scans the refreshed positions for the shown position ID and copies TotalProfitLoss of
        /// the first match into the panel. For example, with three positions and a match at index
        /// 1, only index 1 is applied and the loop stops; if nothing matches, the panel is left
        /// unchanged.
        /// </summary>
        private void PushPositionThread_UpdatePositionRate(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
        {
            if (this.m_ChangeOrderParas.PositionParas == null)
            {
                return;
            }
            if (e.Positions == null || this.postionPanelCtrl == null)
            {
                return;
            }
            for (int i = 0; i < e.Positions.Length; i++)
            {
                if (this.m_ChangeOrderParas.PositionParas.positionID.Equals(e.Positions[i].PositionId))
                {
                    this.postionPanelCtrl.AppraisalProfitLoss = e.Positions[i].TotalProfitLoss;
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: flPanelTop stacks the close-position panel, the common method row,
        /// the currency/cross-order panel and panelContainer from top to bottom. tlPanelButton
        /// centres the two buttons between two 50% columns. KeyPreview and the Load, FormClosed and
        /// KeyDown handlers are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblCrossOrder = new Label();
            this.lblCurrencyPair = new Label();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.flPanelMain = new FlowLayoutPanel();
            this.flPanelTop = new FlowLayoutPanel();
            this.panelCloseOrder = new Panel();
            this.panelCommon = new Panel();
            this.lblDispOrderMethod = new Label();
            this.lblCloseMethod = new Label();
            this.lblOrderMethod = new Label();
            this.panelDiffCloseOrder = new Panel();
            this.lblDispCurrencyPair = new Label();
            this.lblDispCrossOrder = new Label();
            this.panelContainer = new Panel();
            this.tlPanelButton = new TableLayoutPanel();
            this.btnBack = new Penguin.Controls.Components.PCButton();
            this.toolTip = new ToolTip(this.components);
            this.lblDispLotNumberTitle = new Penguin.Controls.Components.PLabel();
            this.lblDispLotNumber = new Penguin.Controls.Components.PLabel();
            this.flPanelMain.SuspendLayout();
            this.flPanelTop.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.panelDiffCloseOrder.SuspendLayout();
            this.tlPanelButton.SuspendLayout();
            this.SuspendLayout();
            this.lblCrossOrder.AutoSize = true;
            this.lblCrossOrder.Location = new Point(3, 30);
            this.lblCrossOrder.Name = "lblCrossOrder";
            this.lblCrossOrder.Size = new Size(63, 12);
            this.lblCrossOrder.TabIndex = 5;
            this.lblCrossOrder.Text = "CROSS_NAME-";
            this.lblCurrencyPair.AutoSize = true;
            this.lblCurrencyPair.Location = new Point(3, 5);
            this.lblCurrencyPair.Name = "lblCurrencyPair";
            this.lblCurrencyPair.Size = new Size(71, 12);
            this.lblCurrencyPair.TabIndex = 3;
            this.lblCurrencyPair.Text = "CURRENCYPAIR_NAME-";
            this.btnOrder.BackColor = Color.Transparent;
            this.btnOrder.DialogResult = DialogResult.OK;
            this.btnOrder.Location = new Point(62, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new Size(75, 21);
            this.btnOrder.TabIndex = 10;
            this.btnOrder.Text = "Common_001";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelMain.Controls.Add(this.flPanelTop);
            this.flPanelMain.Controls.Add(this.tlPanelButton);
            this.flPanelMain.FlowDirection = FlowDirection.TopDown;
            this.flPanelMain.Location = new Point(3, 3);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new Size(286, 304);
            this.flPanelMain.TabIndex = 0;
            this.flPanelTop.AutoSize = true;
            this.flPanelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelTop.BorderStyle = BorderStyle.FixedSingle;
            this.flPanelTop.Controls.Add(this.panelCloseOrder);
            this.flPanelTop.Controls.Add(this.panelCommon);
            this.flPanelTop.Controls.Add(this.panelDiffCloseOrder);
            this.flPanelTop.Controls.Add(this.panelContainer);
            this.flPanelTop.FlowDirection = FlowDirection.TopDown;
            this.flPanelTop.Location = new Point(0, 0);
            this.flPanelTop.Margin = new Padding(0);
            this.flPanelTop.Name = "flPanelTop";
            this.flPanelTop.Padding = new Padding(2);
            this.flPanelTop.Size = new Size(286, 266);
            this.flPanelTop.TabIndex = 0;
            this.panelCloseOrder.Location = new Point(5, 5);
            this.panelCloseOrder.Name = "panelCloseOrder";
            this.panelCloseOrder.Size = new Size(178, 55);
            this.panelCloseOrder.TabIndex = 1000;
            this.panelCommon.Controls.Add(this.lblDispOrderMethod);
            this.panelCommon.Controls.Add(this.lblCloseMethod);
            this.panelCommon.Controls.Add(this.lblOrderMethod);
            this.panelCommon.Location = new Point(5, 63);
            this.panelCommon.Margin = new Padding(3, 0, 0, 0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Size = new Size(178, 32);
            this.panelCommon.TabIndex = 1001;
            this.lblDispOrderMethod.AutoSize = true;
            this.lblDispOrderMethod.Location = new Point(85, 11);
            this.lblDispOrderMethod.Name = "lblDispOrderMethod";
            this.lblDispOrderMethod.Size = new Size(70, 12);
            this.lblDispOrderMethod.TabIndex = 8;
            this.lblDispOrderMethod.Text = "NORMAL_NAME";
            this.lblCloseMethod.AutoSize = true;
            this.lblCloseMethod.Location = new Point(3, 11);
            this.lblCloseMethod.Name = "lblCloseMethod";
            this.lblCloseMethod.Size = new Size(71, 12);
            this.lblCloseMethod.TabIndex = 4;
            this.lblCloseMethod.Text = "CLOSEMETHOD-";
            this.lblOrderMethod.AutoSize = true;
            this.lblOrderMethod.Location = new Point(3, 11);
            this.lblOrderMethod.Name = "lblOrderMethod";
            this.lblOrderMethod.Size = new Size(70, 12);
            this.lblOrderMethod.TabIndex = 3;
            this.lblOrderMethod.Text = "NORMAL_NAME";
            this.panelDiffCloseOrder.Controls.Add(this.lblDispCurrencyPair);
            this.panelDiffCloseOrder.Controls.Add(this.lblDispCrossOrder);
            this.panelDiffCloseOrder.Controls.Add(this.lblCurrencyPair);
            this.panelDiffCloseOrder.Controls.Add(this.lblCrossOrder);
            this.panelDiffCloseOrder.Controls.Add(this.lblDispLotNumber);
            this.panelDiffCloseOrder.Controls.Add(this.lblDispLotNumberTitle);
            this.panelDiffCloseOrder.Location = new Point(5, 95);
            this.panelDiffCloseOrder.Margin = new Padding(3, 0, 0, 0);
            this.panelDiffCloseOrder.Name = "panelDiffCloseOrder";
            this.panelDiffCloseOrder.Size = new Size(178, 75);
            this.panelDiffCloseOrder.TabIndex = 1002;
            this.lblDispCurrencyPair.AutoSize = true;
            this.lblDispCurrencyPair.Location = new Point(85, 5);
            this.lblDispCurrencyPair.Name = "lblDispCurrencyPair";
            this.lblDispCurrencyPair.Size = new Size(94, 12);
            this.lblDispCurrencyPair.TabIndex = 7;
            this.lblDispCurrencyPair.Text = "lblDispCurrencyPair";
            this.lblDispCrossOrder.AutoSize = true;
            this.lblDispCrossOrder.Location = new Point(85, 30);
            this.lblDispCrossOrder.Name = "lblDispCrossOrder";
            this.lblDispCrossOrder.Size = new Size(86, 12);
            this.lblDispCrossOrder.TabIndex = 6;
            this.lblDispCrossOrder.Text = "lblDispCrossOrder";
            this.panelContainer.Location = new Point(2, 170);
            this.panelContainer.Margin = new Padding(0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new Size(280, 92);
            this.panelContainer.TabIndex = 2;
            this.tlPanelButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlPanelButton.ColumnCount = 4;
            this.tlPanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tlPanelButton.ColumnStyles.Add(new ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tlPanelButton.Controls.Add(this.btnOrder, 1, 0);
            this.tlPanelButton.Controls.Add(this.btnBack, 2, 0);
            this.tlPanelButton.Location = new Point(3, 269);
            this.tlPanelButton.Name = "tlPanelButton";
            this.tlPanelButton.RowCount = 1;
            this.tlPanelButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlPanelButton.Size = new Size(280, 32);
            this.tlPanelButton.TabIndex = 6;
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.DialogResult = DialogResult.Cancel;
            this.btnBack.Location = new Point(143, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.ReadOnly = false;
            this.btnBack.Size = new Size(75, 21);
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = "Common_003";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnClose_Click);
            this.lblDispLotNumberTitle.AutoSize = true;
            this.lblDispLotNumberTitle.CustomText = "";
            this.lblDispLotNumberTitle.Location = new Point(3, 51);
            this.lblDispLotNumberTitle.Name = "lblDispLotNumberTitle";
            this.lblDispLotNumberTitle.Size = new Size(44, 12);
            this.lblDispLotNumberTitle.TabIndex = 1003;
            this.lblDispLotNumberTitle.Text = "売建Tick";
            this.lblDispLotNumber.AutoSize = true;
            this.lblDispLotNumber.CustomText = "";
            this.lblDispLotNumber.Location = new Point(85, 51);
            this.lblDispLotNumber.Name = "lblDispLotNumber";
            this.lblDispLotNumber.Size = new Size(44, 12);
            this.lblDispLotNumber.TabIndex = 1003;
            this.lblDispLotNumber.Text = "売建Tick";
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(290, 297);
            this.Controls.Add(this.flPanelMain);
            this.DetachedSizeForShowDialog = new Size(296, 326);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.LocationForShowDialog = new Point(15, 15);
            this.Name = "HRSFX061001";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "HRSFX061001_001";
            this.Load += new EventHandler(this.HRSFX061001_Load);
            this.FormClosed += new FormClosedEventHandler(this.HRSFX061001_FormClosed);
            this.KeyDown += new KeyEventHandler(this.HRSFX061001_KeyDown);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.flPanelTop.ResumeLayout(false);
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.panelDiffCloseOrder.ResumeLayout(false);
            this.panelDiffCloseOrder.PerformLayout();
            this.tlPanelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
