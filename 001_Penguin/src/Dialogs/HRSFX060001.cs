/*
 * Shows a modal confirmation dialog for an order before it is placed: the constructor stores the
 * order parameters, builds the controls, and applies theme colors and localized captions. On Load,
 * Init fills the header labels from lookups in Common, then AddControl puts one confirmation
 * control into panelContainer, chosen by the order method. The Order button and Enter close the
 * dialog with OK, and the Back button and Escape close it with Cancel. Tooltip visibility is kept
 * in a flag that the buttons' MouseEnter handlers pass back to Common.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.HRSFX060001;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Penguin.Dialogs
{
  public class HRSFX060001 : MasterDialog
  {
    /// <summary>
    /// AddControl sets these public control fields, holding the confirmation control created for
    /// the matching order method; each is given this dialog as its owner.
    /// </summary>
    public CtrlConfirmNormal normalUserCtrl;

    public CtrlConfirmNormal normalSpecifiedTimeUserCtrl;

    public CtrlConfirmOCO ocoUserCtrl;

    public CtrlConfirmIFDONE ifDoneUserCtrl;

    public CtrlConfirmIFOCO ifOcoUserCtrl;

    private OpenOrderParas m_OpenOrderData;

    /// <summary>
    /// Last value given to Tooltip; the button MouseEnter handlers read it.
    /// </summary>
    private bool m_isEnableToolTip;

    private IContainer components;

    private Label lblCrossOrder;

    private Label lblCurrencyPair;

    private Label lblOrderMethod;

    private FlowLayoutPanel flPanelMain;

    private Panel panel1;

    private FlowLayoutPanel flPanelTop;

    private Panel panelContainer;

    private TableLayoutPanel tlPanelButton;

    private PCButton btnOrder;

    private PCButton btnBack;

    private ToolTip toolTip;

    private Label lblDispCrossOrder;

    private Label lblDispCurrencyPair;

    private Label lblDispOrderMethod;

    private Label lblDispLotNumber;

    private Label lblLotNumberTitle;

    private Panel sellBuyPanel;

    private Panel panel2;

    private PictureBox sellBuyPicture;

    private Label lblSellBuyTitle;

    public OpenOrderParas OpenOrderData
    {
      get
      {
        return this.m_OpenOrderData;
      }
      set
      {
        this.m_OpenOrderData = value;
      }
    }

    public HRSFX060001(OpenOrderParas openOrderData)
    {
      // Order matters: InitializeComponent must run before SetThemes and setupControlsEN, because
      // both write to controls it creates.
      this.m_OpenOrderData = openOrderData;
      this.InitializeComponent();
      this.SetThemes();
      this.setupControlsEN();
      this.SizeChanged += new EventHandler(this.HRSFX060001_SizeChanged);
    }

    private void HRSFX060001_SizeChanged(object sender, EventArgs e)
    {
    }

    public void Init()
    {
      // Lets the container grow or shrink to fit whichever confirmation control AddControl adds,
      // with scrolling as a fallback.
      this.panelContainer.AutoSize = true;
      this.panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.panelContainer.AutoScroll = true;
      ResourceManager resourceManager = new ResourceManager(typeof(OrderToolTip));
      this.toolTip.SetToolTip(this.btnOrder, resourceManager.GetString(js.bta(190226), this._culInfo));
      this.toolTip.SetToolTip(this.btnBack, resourceManager.GetString(js.bta(190448), this._culInfo));
      this.Tooltip(Workspace.TooltipVisible);
      this.btnOrder.MouseEnter += new EventHandler(this.btnOrder_MouseEnter);
      this.btnBack.MouseEnter += new EventHandler(this.btnBack_MouseEnter);
      // The designer's FixedSingle border is turned off here and replaced by the themed border
      // that flPanelTop_Paint draws.
      this.flPanelTop.BorderStyle = BorderStyle.None;
      this.flPanelTop.Paint += new PaintEventHandler(this.flPanelTop_Paint);
      if (Common.dicOrderMethod.ContainsKey(this.m_OpenOrderData.OrderMethod))
      {
        // Order method 7 is shown with method 1's text, matching AddControl, which treats 1 and 7
        // alike. If the method is not in the dictionary, the label keeps its designer text.
        if (this.m_OpenOrderData.OrderMethod == 7)
          this.lblDispOrderMethod.Text = Common.dicOrderMethod[1];
        else
          this.lblDispOrderMethod.Text= Common.dicOrderMethod[this.m_OpenOrderData.OrderMethod];
      }
      this.lblDispCurrencyPair.Text = Common.GetSymbolText(this.m_OpenOrderData.CurrencyPairCode.ToString());
      if (Common.dicCrossOrder.ContainsKey(this.m_OpenOrderData.CrossOrder))
        this.lblDispCrossOrder.Text = Common.dicCrossOrder[this.m_OpenOrderData.CrossOrder];
      // LstOrderData must hold at least one entry, or the indexer throws; only the first entry's
      // lot number is shown.
      this.lblDispLotNumber.Text = this.m_OpenOrderData.LstOrderData[0].LotNumber.ToString();
      this.AddControl(this.m_OpenOrderData.OrderMethod);
    }

    private void flPanelTop_Paint(object sender, PaintEventArgs e)
    {
      // Width and height are reduced by 2 so the right and bottom edges fall inside the client
      // area. For example, a 637x401 client gives a 635x399 rectangle, drawn from 0 to 635 across
      // and 0 to 399 down.
      Rectangle rectangle = new Rectangle(new Point(0, 0), new Size(this.flPanelTop.ClientRectangle.Width - 2, this.flPanelTop.ClientRectangle.Height - 2));
      e.Graphics.DrawRectangle(new Pen(ThemeManager.GetInstance().FormBorder), rectangle);
    }

    public override void Tooltip(bool enable)
    {
      this.m_isEnableToolTip = enable;
      if (enable)
        this.toolTip.Active = true;
      else
        this.toolTip.Active = false;
    }

    protected override void setupControlsEN()
    {
      // The base setup runs first, so the captions set below take precedence over anything it
      // sets.
      base.setupControlsEN();
      // Every caption is looked up in the Order resources using the dialog's culture, so the texts
      // follow _culInfo.
      ResourceManager resourceManager = new ResourceManager(typeof (Order));
      this.Text = resourceManager.GetString(js.bta(190456), this._culInfo);
      this.lblOrderMethod.Text = resourceManager.GetString(js.bta(190446), this._culInfo);
      this.lblCurrencyPair.Text = resourceManager.GetString(js.bta(190426), this._culInfo);
      this.lblCrossOrder.Text = resourceManager.GetString(js.bta(190407), this._culInfo);
      this.lblLotNumberTitle.Text = resourceManager.GetString(js.bta(190386), this._culInfo);
      this.lblSellBuyTitle.Text = resourceManager.GetString(js.bta(190396), this._culInfo);
      this.btnOrder.Text = resourceManager.GetString(js.bta(190372), this._culInfo);
      this.btnBack.Text = resourceManager.GetString(js.bta(190381), this._culInfo);
      this.btnBack.EnableFocus = true;
      this.btnOrder.EnableFocus = true;
    }

    private void SetThemes()
    {
      this.lblOrderMethod.ForeColor = ThemeManager.GetInstance().FormTxt;
      this.lblCurrencyPair.ForeColor = ThemeManager.GetInstance().FormTxt;
      this.lblCrossOrder.ForeColor = ThemeManager.GetInstance().FormTxt;
      this.lblDispOrderMethod.ForeColor = ThemeManager.GetInstance().FormTxt;
      this.lblDispCurrencyPair.ForeColor = ThemeManager.GetInstance().FormTxt;
      this.lblDispCrossOrder.ForeColor = ThemeManager.GetInstance().FormTxt;
      Label label1 = this.lblLotNumberTitle;
      Color color;
      // The chained assignments give lblSellBuyTitle, lblDispLotNumber and lblLotNumberTitle the
      // same FormTxt color; the Font block below does the same with the Default font.
      Color formTxt = color = this.lblSellBuyTitle.ForeColor = ThemeManager.GetInstance().FormTxt;
      this.lblDispLotNumber.ForeColor = color;
      Color color1 = formTxt;
      label1.ForeColor = color1;
      this.BackColor = ThemeManager.GetInstance().FormBG;
      this.lblOrderMethod.Font = ThemeManager.GetInstance().Default;
      this.lblCurrencyPair.Font = ThemeManager.GetInstance().Default;
      this.lblCrossOrder.Font = ThemeManager.GetInstance().Default;
      this.lblDispOrderMethod.Font = ThemeManager.GetInstance().Default;
      this.lblDispCurrencyPair.Font = ThemeManager.GetInstance().Default;
      this.lblDispCrossOrder.Font = ThemeManager.GetInstance().Default;
      Label label2 = this.lblLotNumberTitle;
      Font font;
      Font default1 = font = this.lblSellBuyTitle.Font = ThemeManager.GetInstance().Default;
      this.lblDispLotNumber.Font = font;
      Font font1 = default1;
      label2.Font = font1;
      this.btnOrder.Font = ThemeManager.GetInstance().Default;
      this.btnBack.Font = ThemeManager.GetInstance().Default;
    }

    public void AddControl(int opderMethod)
    {
      // The panel is hidden first so that it becomes visible only for methods 1 and 7. Any other
      // value hides it, and an unmatched value also leaves panelContainer as it was.
      this.sellBuyPanel.Visible = false;
      switch (opderMethod)
      {
        case 1:
        case 7:
          // SellBuyType 2 selects the sell image, and any other value selects the buy image.
          this.sellBuyPicture.Image = this.m_OpenOrderData.LstOrderData[0].SellBuyType != 2 ? ColorSetting.getBuyImageDefault() : ColorSetting.getSellImageDefault();
          this.sellBuyPanel.Visible = true;
          // The container is cleared before each add, so it holds only one confirmation control at
          // a time.
          this.panelContainer.Controls.Clear();
          this.normalUserCtrl = new CtrlConfirmNormal(this);
          this.panelContainer.Controls.Add(this.normalUserCtrl);
          this.normalUserCtrl.ApplyLanguage(this._culInfo);
          break;
        case 2:
          this.panelContainer.Controls.Clear();
          this.ocoUserCtrl = new CtrlConfirmOCO(this);
          this.panelContainer.Controls.Add(this.ocoUserCtrl);
          this.ocoUserCtrl.ApplyLanguage(this._culInfo);
          break;
        case 3:
          this.panelContainer.Controls.Clear();
          this.ifDoneUserCtrl = new CtrlConfirmIFDONE(this);
          this.panelContainer.Controls.Add(this.ifDoneUserCtrl);
          this.ifDoneUserCtrl.ApplyLanguage(this._culInfo);
          break;
        case 4:
          this.panelContainer.Controls.Clear();
          this.ifOcoUserCtrl = new CtrlConfirmIFOCO(this);
          this.panelContainer.Controls.Add(this.ifOcoUserCtrl);
          this.ifOcoUserCtrl.ApplyLanguage(this._culInfo);
          break;
      }
    }

    private void HRSFX060000_Load(object sender, EventArgs e)
    {
      this.Init();
      // The form's location is adjusted only after Init has filled in the content.
      HRSFX002000.MakeValidFormLocation(this);
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    private void btnOrder_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
    }

    private void HRSFX060001_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is set in InitializeComponent, so this handler sees Enter and Escape before the
      // focused child control does. Setting DialogResult closes a form that was shown modally.
      if (e.KeyCode == Keys.Return)
        this.DialogResult = DialogResult.OK;
      if (e.KeyCode != Keys.Escape)
        return;
      this.DialogResult = DialogResult.Cancel;
    }

    private void btnBack_MouseEnter(object sender, EventArgs e)
    {
      // The tooltip is reactivated according to the stored flag each time the pointer enters the
      // button.
      Common.ActiveToolTipOnControls(this.toolTip, this.m_isEnableToolTip);
    }

    private void btnOrder_MouseEnter(object sender, EventArgs e)
    {
      Common.ActiveToolTipOnControls(this.toolTip, this.m_isEnableToolTip);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. flPanelTop stacks panel1 (method and pair), sellBuyPanel, panel2 (cross
    /// order and lots) and panelContainer from top to bottom. tlPanelButton docks at the bottom,
    /// and its two 50% outer columns center the Order and Back buttons in the middle columns.
    /// btnBack is wired to btnCancel_Click.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.lblCrossOrder = new Label();
      this.lblCurrencyPair = new Label();
      this.lblOrderMethod = new Label();
      this.btnOrder = new PCButton();
      this.flPanelMain = new FlowLayoutPanel();
      this.flPanelTop = new FlowLayoutPanel();
      this.panel1 = new Panel();
      this.lblDispCurrencyPair = new Label();
      this.lblDispOrderMethod = new Label();
      this.sellBuyPanel = new Panel();
      this.sellBuyPicture = new PictureBox();
      this.lblSellBuyTitle = new Label();
      this.panel2 = new Panel();
      this.lblLotNumberTitle = new Label();
      this.lblDispLotNumber = new Label();
      this.lblDispCrossOrder = new Label();
      this.panelContainer = new Panel();
      this.tlPanelButton = new TableLayoutPanel();
      this.btnBack = new PCButton();
      this.toolTip = new ToolTip(this.components);
      this.flPanelTop.SuspendLayout();
      this.panel1.SuspendLayout();
      this.sellBuyPanel.SuspendLayout();
      this.panel2.SuspendLayout();
      this.tlPanelButton.SuspendLayout();
      this.SuspendLayout();
      this.lblCrossOrder.AutoSize = true;
      this.lblCrossOrder.Location = new Point(6, 5);
      this.lblCrossOrder.Name = js.bta(190067);
      this.lblCrossOrder.Size = new Size(63, 12);
      this.lblCrossOrder.TabIndex = 5;
      this.lblCrossOrder.Text = js.bta(190063);
      this.lblCurrencyPair.AutoSize = true;
      this.lblCurrencyPair.Location = new Point(6, 25);
      this.lblCurrencyPair.Name = js.bta(190042);
      this.lblCurrencyPair.Size = new Size(71, 12);
      this.lblCurrencyPair.TabIndex = 3;
      this.lblCurrencyPair.Text = js.bta(190004);
      this.lblOrderMethod.AutoSize = true;
      this.lblOrderMethod.Location = new Point(6, 5);
      this.lblOrderMethod.Name = js.bta(189995);
      this.lblOrderMethod.Size = new Size(70, 12);
      this.lblOrderMethod.TabIndex = 1;
      this.lblOrderMethod.Text = js.bta(189958);
      this.btnOrder.BackColor = Color.Transparent;
      this.btnOrder.Location = new Point(240, 3);
      this.btnOrder.Name = js.bta(190204);
      this.btnOrder.ReadOnly = false;
      this.btnOrder.Size = new Size(75, 21);
      this.btnOrder.TabIndex = 5;
      this.btnOrder.Text = js.bta(190191);
      this.btnOrder.UseVisualStyleBackColor = true;
      this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
      this.flPanelMain.AutoSize = true;
      this.flPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.flPanelMain.BackColor = Color.CadetBlue;
      this.flPanelMain.FlowDirection = FlowDirection.TopDown;
      this.flPanelMain.Location = new Point(6, 6);
      this.flPanelMain.Name = js.bta(190175);
      this.flPanelMain.Size = new Size(0, 0);
      this.flPanelMain.TabIndex = 0;
      this.flPanelTop.AutoSize = true;
      this.flPanelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.flPanelTop.BorderStyle = BorderStyle.FixedSingle;
      this.flPanelTop.Controls.Add(this.panel1);
      this.flPanelTop.Controls.Add(this.sellBuyPanel);
      this.flPanelTop.Controls.Add(this.panel2);
      this.flPanelTop.Controls.Add(this.panelContainer);
      this.flPanelTop.Dock = DockStyle.Fill;
      this.flPanelTop.FlowDirection = FlowDirection.TopDown;
      this.flPanelTop.Location = new Point(3, 3);
      this.flPanelTop.Margin = new Padding(4);
      this.flPanelTop.Name = js.bta(190140);
      this.flPanelTop.Padding = new Padding(2);
      this.flPanelTop.Size = new Size(637, 401);
      this.flPanelTop.TabIndex = 1;
      this.panel1.Controls.Add(this.lblDispCurrencyPair);
      this.panel1.Controls.Add(this.lblDispOrderMethod);
      this.panel1.Controls.Add(this.lblOrderMethod);
      this.panel1.Controls.Add(this.lblCurrencyPair);
      this.panel1.Location = new Point(2, 5);
      this.panel1.Margin = new Padding(0, 3, 0, 0);
      this.panel1.Name = js.bta(189800);
      this.panel1.Size = new Size(251, 44);
      this.panel1.TabIndex = 0;
      this.lblDispCurrencyPair.AutoSize = true;
      this.lblDispCurrencyPair.Location = new Point(85, 25);
      this.lblDispCurrencyPair.Name = js.bta(189807);
      this.lblDispCurrencyPair.Size = new Size(35, 12);
      this.lblDispCurrencyPair.TabIndex = 7;
      this.lblDispCurrencyPair.Text = js.bta(189763);
      this.lblDispOrderMethod.AutoSize = true;
      this.lblDispOrderMethod.Location = new Point(85, 5);
      this.lblDispOrderMethod.Name = js.bta(189770);
      this.lblDispOrderMethod.Size = new Size(35, 12);
      this.lblDispOrderMethod.TabIndex = 6;
      this.lblDispOrderMethod.Text = js.bta(189763);
      this.sellBuyPanel.Controls.Add(this.sellBuyPicture);
      this.sellBuyPanel.Controls.Add(this.lblSellBuyTitle);
      this.sellBuyPanel.Location = new Point(2, 49);
      this.sellBuyPanel.Margin = new Padding(0);
      this.sellBuyPanel.Name = js.bta(189757);
      this.sellBuyPanel.Size = new Size(251, 22);
      this.sellBuyPanel.TabIndex = 3;
      this.sellBuyPanel.Visible = false;
      this.sellBuyPicture.Location = new Point(88, 0);
      this.sellBuyPicture.Name = js.bta(189738);
      this.sellBuyPicture.Size = new Size(22, 22);
      this.sellBuyPicture.TabIndex = 56;
      this.sellBuyPicture.TabStop = false;
      this.lblSellBuyTitle.AutoSize = true;
      this.lblSellBuyTitle.Location = new Point(6, 5);
      this.lblSellBuyTitle.Name = js.bta(189721);
      this.lblSellBuyTitle.Size = new Size(44, 12);
      this.lblSellBuyTitle.TabIndex = 55;
      this.lblSellBuyTitle.Text = js.bta(189946);
      this.panel2.Controls.Add(this.lblLotNumberTitle);
      this.panel2.Controls.Add(this.lblDispLotNumber);
      this.panel2.Controls.Add(this.lblCrossOrder);
      this.panel2.Controls.Add(this.lblDispCrossOrder);
      this.panel2.Location = new Point(2, 71);
      this.panel2.Margin = new Padding(0);
      this.panel2.Name = js.bta(189894);
      this.panel2.Size = new Size(251, 44);
      this.panel2.TabIndex = 2;
      this.lblLotNumberTitle.AutoSize = true;
      this.lblLotNumberTitle.Location = new Point(6, 25);
      this.lblLotNumberTitle.Name = js.bta(189903);
      this.lblLotNumberTitle.Size = new Size(21, 12);
      this.lblLotNumberTitle.TabIndex = 52;
      this.lblLotNumberTitle.Text = js.bta(189830);
      this.lblDispLotNumber.AutoSize = true;
      this.lblDispLotNumber.Location = new Point(85, 25);
      this.lblDispLotNumber.Name = js.bta(189561);
      this.lblDispLotNumber.Size = new Size(44, 12);
      this.lblDispLotNumber.TabIndex = 53;
      this.lblDispLotNumber.Text = js.bta(189546);
      this.lblDispCrossOrder.AutoSize = true;
      this.lblDispCrossOrder.Location = new Point(85, 5);
      this.lblDispCrossOrder.Name = js.bta(189527);
      this.lblDispCrossOrder.Size = new Size(35, 12);
      this.lblDispCrossOrder.TabIndex = 8;
      this.lblDispCrossOrder.Text = js.bta(189763);
      this.panelContainer.Location = new Point(2, 115);
      this.panelContainer.Margin = new Padding(0);
      this.panelContainer.Name = js.bta(189498);
      this.panelContainer.Size = new Size(577, 268);
      this.panelContainer.TabIndex = 1;
      this.tlPanelButton.AutoSize = true;
      this.tlPanelButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tlPanelButton.ColumnCount = 4;
      this.tlPanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tlPanelButton.ColumnStyles.Add(new ColumnStyle());
      this.tlPanelButton.ColumnStyles.Add(new ColumnStyle());
      this.tlPanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tlPanelButton.Controls.Add(this.btnOrder, 1, 0);
      this.tlPanelButton.Controls.Add(this.btnBack, 2, 0);
      this.tlPanelButton.Dock = DockStyle.Bottom;
      this.tlPanelButton.Location = new Point(3, 404);
      this.tlPanelButton.Name = js.bta(189481);
      this.tlPanelButton.RowCount = 1;
      this.tlPanelButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tlPanelButton.Size = new Size(637, 27);
      this.tlPanelButton.TabIndex = 3;
      this.btnBack.BackColor = Color.Transparent;
      this.btnBack.Location = new Point(321, 3);
      this.btnBack.Name = js.bta(189463);
      this.btnBack.ReadOnly = false;
      this.btnBack.Size = new Size(75, 21);
      this.btnBack.TabIndex = 6;
      this.btnBack.Text = js.bta(189471);
      this.btnBack.UseVisualStyleBackColor = true;
      this.btnBack.Click += new EventHandler(this.btnCancel_Click);
      this.toolTip.ShowAlways = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.AutoSize = true;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.BackColor = Color.SteelBlue;
      this.ClientSize = new Size(643, 434);
      this.Controls.Add(this.flPanelTop);
      this.Controls.Add(this.flPanelMain);
      this.Controls.Add(this.tlPanelButton);
      this.DetachedSizeForShowDialog = new Size(267, 212);
      this.DoubleBuffered = true;
      this.KeyPreview = true;
      this.LocationForShowDialog = new Point(15, 15);
      this.Name = js.bta(189444);
      this.Padding = new Padding(3);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = js.bta(189665);
      this.Load += new EventHandler(this.HRSFX060000_Load);
      this.KeyDown += new KeyEventHandler(this.HRSFX060001_KeyDown);
      this.flPanelTop.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.sellBuyPanel.ResumeLayout(false);
      this.sellBuyPanel.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.tlPanelButton.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
