/*
 * Shows the mail delivery settings for up to two addresses as a grid of eight notification rows,
 * with one drop-down per address column in each row. On load it refreshes the settings through the
 * MailSetting singleton's UpdateData and copies the DTO into the combo boxes. The second column
 * shows only while a mobile address exists. Clicking an address label selects that column in
 * _selected, and VerifyButton uses that value to enable Edit and Delete; Add creates the second
 * address with all-send defaults. Done reads every combo box back into the shared mailSettingDto,
 * fixes several flags, stores the DTO on the singleton and sends it with UpdateMailSetting. The
 * constructor must run setupControlsEN before the Load handler, because LoadData indexes the
 * arrays it builds.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using CMMSGLanguage = Penguin.Languages.CMMSG;
using CMTXTLanguage = Penguin.Languages.CMTXT;
using HRSFX015000Language = Penguin.Languages.HRSFX015000;
using MailSetting = Penguin.AppCode.Data.Collection.MailSetting;
using MailSettingDto = Penguin.Data.MailSetting;
using ApiResponse = Penguin.Core.HTTP.PIXAPIResponse;
using Hy = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    /// <summary>
    /// Change Email Setting
    /// </summary>
    public class HRSFX015000 : MasterDialog
    {
        /// <summary>
        /// Mail Setting
        /// </summary>
        private enum MailSet
        {
            /// <summary>
            /// OrderRecept
            /// </summary>
            ORDERRECEIPT,
            /// <summary>
            /// OrderContract
            /// </summary>
            ORDERCONTRACT,
            /// <summary>
            /// OrderChange
            /// </summary>
            CANCELLATIONORDER,
            /// <summary>
            /// ConfirmPayment
            /// </summary>
            PAYMENTCONFIRM,
            /// <summary>
            /// AlertMail
            /// </summary>
            ALERTMAIL,
            /// <summary>
            /// LossCutting
            /// </summary>
            L0SSCUTTING,
            /// <summary>
            /// Swap,Transfer
            /// </summary>
            SWAPTRANSER,
            /// <summary>
            /// LoginAcount
            /// </summary>
            LOGIN
        }
        /// <summary>
        /// Values travel as their integer strings "1", "2" and "3", both as combo box Value members
        /// and as DTO flags. The code also writes the "1" and "2" strings into flags that have no
        /// combo box here.
        /// </summary>
        private enum OrderDealingMailOption
        {
            SendAll = 1,
            NotSendMarket_Streaming = 2,
            /// <summary>
            /// Only the order-contract row's list offers NotSendAll. The DTO never stores "3" for
            /// it; the Get methods write execute flag "2" with an empty range instead.
            /// </summary>
            NotSendAll = 3,

        }
        /// <summary>
        /// These resolve to 730 and 340. The constructor sizes the display area from them: width
        /// 730 and height 340 - 66 + 5 = 279.
        /// </summary>
        private const int MINWIDTH = 740 - 10;
        private const int MINHEIGHT = 480 - 140;
        /// <summary>
        /// AddColumn stacks rows under a 25 px header after an 8 px margin, so row i sits at
        /// displayTop + 33 + 22*i. Row 7, for example, is at displayTop + 187.
        /// </summary>
        private const int MINHEIGHTHEAD = 25;
        private const int MINHEIGHTROW = 22;

        #region WebMail Item
        /// <summary>
        /// These strings become ComboBox.Name values, and GetDataFromCBBsWebMail switches on them
        /// to pick the DTO field. Only the eight added in setupControlsEN get a combo box.
        /// </summary>
        private const string WEBORDERRECEIPT = "webOrderReceipt";
        private const string WEBORDERCONTRACT = "webOrderContract";
        private const string WEBCANCELLATIONORDER = "webCancellationOrder";
        private const string WEBPAYMENTCONFIRM = "webPaymentConfirm";
        private const string WEBPAYMENTAPPROVE = "webPaymentApprove";
        private const string WEBALERTMAIL = "webAlertMail";
        private const string WEBLOSSCUTTING = "webLossCutting";
        private const string WEBACASHICHECK = "webACashiCheck";
        private const string WEBADDITION = "webAddition";
        private const string WEBORDERAUTOMATIC = "webOrderAutomatic";
        private const string WEBIMMEDIATE = "webImmediate";
        private const string WEBALLCLOSECHANGEMAIL = "webAllCloseChangeMail";
        private const string WEBALLCLOSENOTIFYMAIL = "webAllCloseNotifyMail";
        private const string WEBSWAPTRANSER = "swapTransferWebFlg";
        private const string LOGINWEBFLG = "loginWebFlg";
        #endregion WebMail Item

        #region MobileMail Item
        /// <summary>
        /// These are the mobile counterparts. GetDataFromCBBsMobileMail matches them against the
        /// Name of each second-column combo box.
        /// </summary>
        private const string MOBILEORDERRECEIPT = "mobileOrderReceipt";
        private const string MOBILEORDERCONTRACT = "mobileOrderContract";
        private const string MOBILECANCELLATIONORDER = "mobileCancellationOrder";
        private const string MOBILEPAYMENTCONFIRM = "mobilePaymentConfirm";
        private const string MOBILEPAYMENTAPPROVE = "mobilePaymentApprove";
        private const string MOBILEALERTMAIL = "mobileAlertMail";
        private const string MOBILELOSSCUTTING = "mobileLossCutting";
        private const string MOBILEACASHICHECK = "mobileACashiCheck";
        private const string MOBILEADDITION = "mobileAddition";
        private const string MOBILEORDERAUTOMATIC = "mobileOrderAutomatic";
        private const string MOBILEIMMEDIATE = "mobileImmediate";
        private const string MOBILEALLCLOSECHANGEMAIL = "mobileAllCloseChangeMail";
        private const string MOBILEALLCLOSENOTIFYMAIL = "mobileAllCloseNotifyMail";
        private const string MOBILESWAPTRANSER = "swapTransferMobileFlg";
        private const string LOGINMOBILEFLG = "loginMobileFlg";
        #endregion MobileMail Item

        /// <summary>
        /// Common text resources, used here for message box titles.
        /// </summary>
        readonly ResourceManager rmTxt = new ResourceManager(typeof(CMTXTLanguage));
        /// <summary>
        /// Row count for every grid array. It must equal the number of names added to webItemNames
        /// and mobileItemNames, because row i reads name i.
        /// </summary>
        int MAXITEM = 8;
        /// <summary>
        /// Set by the constructor to the gap between the window size and DisplayRectangle.
        /// AddColumn, the width formula and OnResize use these values as the origin for the grid
        /// and buttons.
        /// </summary>
        int displayTop;
        int displayLeft;
        /// <summary>
        /// Selected address column: 0 means none, 1 the first address and 2 the mobile address.
        /// lbl_Click sets it; Add, Delete and a confirmed Edit reset it to 0.
        /// </summary>
        int _selected;
        /// <summary>
        /// Item names in row order. Index i names the combo box in row i of the matching column.
        /// </summary>
        List<string> webItemNames = new List<string>();
        List<string> mobileItemNames = new List<string>();
        /// <summary>
        /// Three headers: index 0 sits above the row labels, and indexes 1 and 2 sit above the two
        /// address columns.
        /// </summary>
        private MyPanelBar[] _columnHeader;
        /// <summary>
        /// One panel cell per row for each of the three columns. AddColumn creates them.
        /// </summary>
        private MyPanelBar[] _rowHeader;
        private Label[] _rowItem;
        private MyPanelBar[] _rowEmail1;
        private MyPanelBar[] _rowEmail2;
        /// <summary>
        /// One drop-down per row for each address column. setupControlsEN creates them.
        /// </summary>
        private ComboBox[] _comboBoxesEmail1 = null;
        private ComboBox[] _comboBoxesEmail2 = null;
        private ResourceManager rmItem;
        /// <summary>
        /// Two address labels placed inside headers 1 and 2. Their Names "lblEmailAdress0" and
        /// "lblEmailAdress1" tell lbl_Click which column was clicked.
        /// </summary>
        private Label[] _emailAddress;
        private PCButton btnAdd;
        private PCButton btnEdit;
        private PCButton btnDelete;
        private PCButton btnDone;
        private PCButton btnCancel;
        private ToolTip ttNotify;
        /// <summary>
        /// The control whose tooltip OnMouseMove is showing by hand. It is null when none is
        /// showing, which stops the tooltip from being re-shown on every mouse move.
        /// </summary>
        private Control _currentToolTipControl = null;
        /// <summary>
        /// Singleton holder of the settings. LoadData fills it from UpdateData, and Done sends it
        /// with UpdateMailSetting.
        /// </summary>
        private MailSetting mailSetting;
        /// <summary>
        /// Working copy that the dialog edits. Add, Delete, Edit and Done write it back into the
        /// singleton's MailDelivery.
        /// </summary>
        private MailSettingDto mailSettingDto;
        private Color commonTextColor;
        private IContainer components;
        public HRSFX015000()
        {
            // Runs before setupControlsEN, because the row labels take commonTextColor.
            InitColorSetting();
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Adds the non-display border height to the 279 px display height so that
            // DisplayRectangle ends up that size. The next line does the same for the 730 px
            // width.
            this.Height = this.Height - this.DisplayRectangle.Height + MINHEIGHT - 66 + 5;
            this.Width = this.Width - this.DisplayRectangle.Width + MINWIDTH;
            // Width was just set, so this difference is the horizontal space outside
            // DisplayRectangle. The grid and buttons are offset by it.
            displayLeft = this.Width - this.DisplayRectangle.Width;
            displayTop = this.Height - this.DisplayRectangle.Height - 5;
            // Runs after sizing, because the column width is derived from DisplayRectangle.Width.
            setupControlsEN();
            // Must follow InitializeComponent, which creates ttNotify and the buttons.
            Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
            // Settings are loaded in Load rather than here, so the request happens when the form
            // is shown.
            Load += new EventHandler(HRSFX015000_Load);
        }
        private void InitColorSetting()
        {
            commonTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCommonTextColor;
        }
        /// <summary>
        /// Chooses the branch by Workspace.TooltipVisible. Tip texts are looked up in the form's
        /// language resources, keyed by the button field names; empty strings clear them.
        /// </summary>
        public override void Tooltip(bool enable)
        {
        	ResourceManager rmTT = new ResourceManager(typeof(HRSFX015000Language));
            if (Workspace.TooltipVisible)
            {
                ttNotify.SetToolTip(btnAdd, rmTT.GetString(nameof(btnAdd), _culInfo));
                ttNotify.SetToolTip(btnEdit, rmTT.GetString(nameof(btnEdit), _culInfo));
                ttNotify.SetToolTip(btnDelete, rmTT.GetString(nameof(btnDelete), _culInfo));
            }
            else
            {
                ttNotify.SetToolTip(btnAdd, "");
                ttNotify.SetToolTip(btnEdit, "");
                ttNotify.SetToolTip(btnDelete, "");
            }
        }
        protected override void setupControlsEN()
        {
            // Adding order defines the row order. It must line up with the ID_RowItem{i}Txt labels
            // and with the fixed indexes 0 to 7 used by LoadData and SetDataForCBBsMobileMail.
            webItemNames.Add(WEBORDERRECEIPT);
            webItemNames.Add(WEBORDERCONTRACT);
            webItemNames.Add(WEBCANCELLATIONORDER);
            webItemNames.Add(WEBPAYMENTCONFIRM);
            webItemNames.Add(WEBALERTMAIL);
            webItemNames.Add(WEBLOSSCUTTING);
            webItemNames.Add(WEBSWAPTRANSER);
            webItemNames.Add(LOGINWEBFLG);

            mobileItemNames.Add(MOBILEORDERRECEIPT);
            mobileItemNames.Add(MOBILEORDERCONTRACT);
            mobileItemNames.Add(MOBILECANCELLATIONORDER);
            mobileItemNames.Add(MOBILEPAYMENTCONFIRM);
            mobileItemNames.Add(MOBILEALERTMAIL);
            mobileItemNames.Add(MOBILELOSSCUTTING);
            mobileItemNames.Add(MOBILESWAPTRANSER);
            mobileItemNames.Add(LOGINMOBILEFLG);

            base.setupControlsEN();

            btnAdd.EnableFocus = true;
            btnDelete.EnableFocus = true;
            btnEdit.EnableFocus = true;
            btnDone.EnableFocus = true;
            btnCancel.EnableFocus = true;

            BackColor = Hy.ReferMasterColorSetting().ssb_01;

            ResourceManager rm = new ResourceManager(typeof(CMTXTLanguage));

            // Button captions come from the common resources by key. The trailing comments show
            // the English text.
            btnAdd.Text = rm.GetString("ID_MIUPPER", _culInfo); //"Add";
            btnEdit.Text = rm.GetString("ID_EDIT", _culInfo); //"Edit";
            btnDelete.Text = rm.GetString("ID_DELETEUPPER", _culInfo); //"Delete";
            btnDone.Text = rm.GetString("ID_CAPDONE", _culInfo); //"Change/Done";
            btnCancel.Text = rm.GetString("ID_CAPCANCEL", _culInfo);


            int leftMargin = 5;
            // One third of the display width, after a 5 px margin plus displayLeft is removed on
            // each side. With width 730 and displayLeft 8, for example, (730 - 26) / 3 = 234.
            // AddColumn repeats this formula and must stay identical.
            int width = (this.DisplayRectangle.Width - ((this.displayLeft + leftMargin) * 2)) / 3;
            // The arrays must exist before AddColumn, which writes _columnHeader[index] and fills
            // the row array it receives.
            _columnHeader = new MyPanelBar[3];
            _rowHeader = new MyPanelBar[MAXITEM];
            _rowEmail1 = new MyPanelBar[MAXITEM];
            _rowEmail2 = new MyPanelBar[MAXITEM];
            _emailAddress = new Label[2];
            _comboBoxesEmail1 = new ComboBox[MAXITEM];
            _comboBoxesEmail2 = new ComboBox[MAXITEM];
            // Builds the columns left to right at x = margin + width * index. Column 0 holds the
            // item names.
            this.AddColumn(0, _rowHeader);
            this.AddColumn(1, _rowEmail1);
            this.AddColumn(2, _rowEmail2);

            _rowItem = new Label[MAXITEM];

            rmItem = new ResourceManager(typeof(HRSFX015000Language));


            // List used by seven of the rows: SendAll "1" and NotSendMarket_Streaming "2". Display
            // texts are resource strings keyed by the enum names.
            List<ComboBoxDataItem> comboBoxDataEmail1 = new List<ComboBoxDataItem>(2)
            {
                new ComboBoxDataItem(((int) OrderDealingMailOption.SendAll).ToString(), rmItem.GetString(nameof(OrderDealingMailOption.SendAll), _culInfo)),
                new ComboBoxDataItem(((int) OrderDealingMailOption.NotSendMarket_Streaming).ToString(), rmItem.GetString(nameof(OrderDealingMailOption.NotSendMarket_Streaming), _culInfo))
            };
            // Three-entry list used only by row 1, the order-contract row. It uses the
            // "2"-suffixed keys so its texts can differ from the short list.
            List<ComboBoxDataItem> comboBoxDataEmail2 = new List<ComboBoxDataItem>(3)
            {
                new ComboBoxDataItem(((int) OrderDealingMailOption.SendAll).ToString(), rmItem.GetString("SendAll2", _culInfo)),
                new ComboBoxDataItem(((int) OrderDealingMailOption.NotSendMarket_Streaming).ToString(), rmItem.GetString("NotSendMarket_Streaming2", _culInfo)),
                new ComboBoxDataItem(((int) OrderDealingMailOption.NotSendAll).ToString(), rmItem.GetString(nameof(OrderDealingMailOption.NotSendAll), _culInfo))
            };
            this.Text = rmItem.GetString("Response", _culInfo); //"Change EMail Setting";
            // Holds its default value until LoadData replaces it with the DTO read from the
            // singleton.
            mailSettingDto = default(MailSettingDto);
            for (int i = 0; i < MAXITEM; i++)
            {
                _rowItem[i] = new Label();
                _rowItem[i].BackColor = Color.Transparent;
                _rowItem[i].ForeColor = commonTextColor;
                _rowItem[i].TextAlign = ContentAlignment.MiddleLeft;
                _rowItem[i].Width = width;
                _rowItem[i].Height = this._rowHeader[i].Height;
                // The key is built from the row index, for example "ID_RowItem0Txt" through
                // "ID_RowItem7Txt".
                _rowItem[i].Text = this.rmItem.GetString("ID_RowItem" + i + "Txt", _culInfo); ;
                this._rowHeader[i].Controls.Add(_rowItem[i]);
            }

            // Clicking header 0 sends a MyPanelBar to lbl_Click, which then clears any column
            // selection.
            _columnHeader[0].Click += new EventHandler(lbl_Click);
            for (int j = 0; j < 2; j++)
            {
                _emailAddress[j] = new Label();
                _emailAddress[j].Name = "lblEmailAdress" + j.ToString();
                _emailAddress[j].Click += new EventHandler(lbl_Click);
                _emailAddress[j].BackColor = Color.Transparent;
                _emailAddress[j].ForeColor = Hy.ReferMasterColorSetting().ssTx_14;
                _emailAddress[j].TextAlign = ContentAlignment.MiddleCenter;
                // Takes its size from a row cell of the same column, so the label spans the header
                // width with row height.
                _emailAddress[j].Height = this._rowHeader[j + 1].Height;
                _emailAddress[j].Width = this._rowHeader[j + 1].Width;
                _emailAddress[j].Top = 0;
                _emailAddress[j].Left = 0;
                this._columnHeader[j + 1].Controls.Add(_emailAddress[j]);
            }

            // Each combo box is 40 px narrower than its cell and starts at x 20, which leaves
            // about 20 px on each side.
            int widthComboBox = width - 40;
            int heightComboBox = 18;
            for (int i = 0; i < MAXITEM; i++)
            {
                _comboBoxesEmail1[i] = new ComboBox();
                _comboBoxesEmail1[i].DropDownStyle = ComboBoxStyle.DropDownList;
                _comboBoxesEmail1[i].Size = new Size(widthComboBox, heightComboBox);
                _comboBoxesEmail1[i].Location = new Point(20, 1);
                // The Name links this combo box to its DTO field in GetDataFromCBBsWebMail.
                _comboBoxesEmail1[i].Name = webItemNames[i];
                _comboBoxesEmail1[i].DisplayMember = "displayText";
                _comboBoxesEmail1[i].ValueMember = "Value";

                // Each combo box gets a fresh array from ToArray. No two combo boxes bind to the
                // same list object, so their selections stay independent.
                _comboBoxesEmail1[i].DataSource = (i == 1) ? comboBoxDataEmail2.ToArray() : comboBoxDataEmail1.ToArray();

                this._rowEmail1[i].Controls.Add(_comboBoxesEmail1[i]);

                _comboBoxesEmail2[i] = new ComboBox();
                _comboBoxesEmail2[i].DropDownStyle = ComboBoxStyle.DropDownList;
                _comboBoxesEmail2[i].Size = new Size(widthComboBox, heightComboBox);
                _comboBoxesEmail2[i].Location = new Point(20, 1);
                _comboBoxesEmail2[i].Name = mobileItemNames[i];
                _comboBoxesEmail2[i].DisplayMember = "displayText";
                _comboBoxesEmail2[i].ValueMember = "Value";

                _comboBoxesEmail2[i].DataSource = (i == 1) ? comboBoxDataEmail2.ToArray() : comboBoxDataEmail1.ToArray();

                this._rowEmail2[i].Controls.Add(_comboBoxesEmail2[i]);
            }
        }
        /// <summary>
        /// Fills the grid from the server-refreshed settings and sets the visibility of the mobile
        /// column.
        /// </summary>
        private void LoadData()
        {
            mailSetting = MailSetting.Instance();
            bool visible = false;
            // Refreshes the singleton from the server. The DTO is taken from MailDelivery next,
            // whatever the response code.
            ApiResponse response = MailSetting.Instance().UpdateData();

            mailSettingDto = mailSetting.MailDelivery.MailSettingDto;

            // Any code other than "200" sets DialogResult to Cancel. An expired session shows the
            // response error over Workspace.Parent, another non-empty code shows the server
            // message, and an empty code shows nothing. The method still goes on to fill the
            // controls.
            if (response.sCode != "200")
            {
                if (response.sCode == HttpResponseCode.SESSION_EXPIRED)
                {
                    CommonUtility.ShowResponseError(_culInfo, response, Workspace.Parent);
                }
                else if (!string.IsNullOrEmpty(response.sCode))
                {
                    CommonUtility.ShowMessage(new ResourceManager(typeof(CMMSGLanguage)).GetString("MessageId50736", _culInfo), rmTxt.GetString("ID_FORMINOT", _culInfo), response.sMessage, null);
                }
                DialogResult = DialogResult.Cancel;
            }

            if (mailSetting != null && mailSetting.MailDelivery != null)
            {
                // email address
                if (!string.IsNullOrEmpty(mailSetting.MailDelivery.MailSettingDto.mailAddress))
                {
                    _emailAddress[0].Text = mailSetting.MailDelivery.MailSettingDto.mailAddress;
                    visible = true;
                }
                else
                {
                    visible = true;
                }

                // Shows the first address column and clears any selection highlight on it.
                this._columnHeader[1].Visible = visible;
                this._columnHeader[1].Selected = false;
                for (int i = 0; i < _rowEmail1.Length; i++)
                {
                    this._rowEmail1[i].Visible = visible;
                    this._rowEmail1[i].Selected = false;
                }

                // SelectedValue matches the Value strings "1" and "2" of the bound list.
                this._comboBoxesEmail1[0].SelectedValue = mailSetting.MailDelivery.MailSettingDto.orderWebFlg; //MailSet.ORDERRECEIPT
                // Folds two flags into the three-way row. If the execute flag is "1", the range
                // flag ("1" or "2") picks the entry; any other value shows NotSendAll. For
                // example, execute "2" with range "" shows "3". This is the inverse of the mapping
                // in GetDataFromCBBsWebMail.
                if (mailSetting.MailDelivery.MailSettingDto.executeDeliveryWebFlg == ((int)OrderDealingMailOption.SendAll).ToString())
                {
                    this._comboBoxesEmail1[1].SelectedValue = mailSetting.MailDelivery.MailSettingDto.executeDeliveryRangeWebFlg; //MailSet.ORDERCONTRACT
                }
                else
                {
                    this._comboBoxesEmail1[1].SelectedValue = ((int)OrderDealingMailOption.NotSendAll).ToString();
                }
                this._comboBoxesEmail1[2].SelectedValue = mailSetting.MailDelivery.MailSettingDto.cancelOrderWebFlg; //MailSet.CANCELLATIONORDER
                this._comboBoxesEmail1[3].SelectedValue = mailSetting.MailDelivery.MailSettingDto.depositWebFlg; //MailSet.PAYMENTCONFIRM
                this._comboBoxesEmail1[4].SelectedValue = mailSetting.MailDelivery.MailSettingDto.alarmDeliveryWebFlg; //MailSet.ALERTMAIL
                this._comboBoxesEmail1[5].SelectedValue = mailSetting.MailDelivery.MailSettingDto.lossCutDeliveryWebFlg; //MailSet.L0SSCUTTING
                this._comboBoxesEmail1[6].SelectedValue = mailSetting.MailDelivery.MailSettingDto.swapTransferWebFlg; //MailSet.SWAPTRANSER
                this._comboBoxesEmail1[7].SelectedValue = mailSetting.MailDelivery.MailSettingDto.loginWebFlg; //MailSet.LOGIN

                // mobile email address
                if (!string.IsNullOrEmpty(mailSetting.MailDelivery.MailSettingDto.mobileMailAddress))
                {
                    _emailAddress[1].Text = mailSetting.MailDelivery.MailSettingDto.mobileMailAddress;
                    visible = true;
                }
                else
                {
                    // With no mobile address, the whole second column stays hidden. OnPaint then
                    // frames only two columns.
                    visible = false;
                }

                this._columnHeader[2].Visible = visible;
                this._columnHeader[2].Selected = false;
                for (int i = 0; i < _rowEmail2.Length; i++)
                {
                    this._rowEmail2[i].Visible = visible;
                    this._rowEmail2[i].Selected = false;
                }
                // Mobile combo boxes are filled even when their column is hidden.
                SetDataForCBBsMobileMail(mailSetting.MailDelivery.MailSettingDto);
            }
        }
        /// <summary>
        /// Applies the same mapping as the web column to the second column. LoadData and
        /// btnAdd_Click both call it. The parameter hides the field of the same name.
        /// </summary>
        private void SetDataForCBBsMobileMail(MailSettingDto mailSettingDto)
        {
            this._comboBoxesEmail2[0].SelectedValue = mailSettingDto.orderMobileFlg; //MailSet.ORDERRECEIPT
            // The execute flag "1" means the range flag chooses between "1" and "2"; any other
            // value selects NotSendAll "3".
            if (mailSettingDto.executeDeliveryMoblieFlg == ((int)OrderDealingMailOption.SendAll).ToString())
            {
                this._comboBoxesEmail2[1].SelectedValue = mailSettingDto.executeDeliveryRangeMobileFlg; //MailSet.ORDERCONTRACT
            }
            else
            {
                this._comboBoxesEmail2[1].SelectedValue = ((int)OrderDealingMailOption.NotSendAll).ToString();
            }
            this._comboBoxesEmail2[2].SelectedValue = mailSettingDto.cancelOrderMobileFlg; //MailSet.CANCELLATIONORDER
            this._comboBoxesEmail2[3].SelectedValue = mailSettingDto.depositMobileFlg; //MailSet.PAYMENTCONFIRM
            this._comboBoxesEmail2[4].SelectedValue = mailSettingDto.alarmDeliveryMobileFlg; //MailSet.ALERTMAIL
            this._comboBoxesEmail2[5].SelectedValue = mailSettingDto.lossCutDeliveryMobileFlg; //MailSet.L0SSCUTTING
            this._comboBoxesEmail2[6].SelectedValue = mailSettingDto.swapTransferMobileFlg; //MailSet.SWAPTRANSER
            this._comboBoxesEmail2[7].SelectedValue = mailSettingDto.loginMobileFlg; //MailSet.LOGIN
        }
        /// <summary>
        /// Builds the header panel and MAXITEM row cells for one column. With width 234 and
        /// displayLeft 8, column 2 sits at x = 5 + 8 + 468 = 481.
        /// </summary>
        private void AddColumn(int index, MyPanelBar[] items)
        {
            Color MyPanelBar_BorderRight = Hy.ReferMasterColorSetting().ssLr_3;
            int leftMargin = 5;
            int width = (this.DisplayRectangle.Width - ((this.displayLeft + leftMargin) * 2)) / 3;
            int topMargin = 8;
            _columnHeader[index] = new MyPanelBar();
            _columnHeader[index].Enable3D = true;
            // The header sits 8 px below displayTop. Row cells start directly under its 25 px
            // height.
            _columnHeader[index].Location = new Point(leftMargin + this.displayLeft + ((width) * index), this.displayTop + topMargin);
            _columnHeader[index].SelectedColor = Hy.ReferMasterColorSetting().ssb_118;
            _columnHeader[index].BackColor = Hy.ReferMasterColorSetting().ssbg_52;
            _columnHeader[index].Size = new Size(width, HRSFX015000.MINHEIGHTHEAD);
            this.Controls.Add(_columnHeader[index]);
            for (int i = 0; i < MAXITEM; i++)
            {
                items[i] = new MyPanelBar();
                items[i].Enable3D = false;
                items[i].Location = new Point(leftMargin + this.displayLeft + ((width) * index),
                    this.displayTop + HRSFX015000.MINHEIGHTHEAD + topMargin + (HRSFX015000.MINHEIGHTROW * i));
                items[i].Size = new Size(width, HRSFX015000.MINHEIGHTROW);
                // Even and odd rows alternate background colors. Both share the same right border
                // color.
                if (i % 2 == 0)
                {
                    items[i].BackColor = Hy.ReferMasterColorSetting().ssb_23;
                    items[i].BorderRight = MyPanelBar_BorderRight;
                }
                else
                {
                    items[i].BackColor = Hy.ReferMasterColorSetting().ssb_7;
                    items[i].BorderRight = MyPanelBar_BorderRight;
                }
                items[i].SelectedColor = Hy.ReferMasterColorSetting().ssb_8;
                this.Controls.Add(items[i]);
            }
        }
        /// <summary>
        /// Sets button state from the singleton and from _selected. Add is enabled only when no
        /// mobile address is stored, Edit needs a selected column, and Delete needs the mobile
        /// column.
        /// </summary>
        private void VerifyButton()
        {
            // Reads the singleton rather than mailSettingDto. Add and Delete both copy the DTO
            // into the singleton before calling this method, so it sees their change.
            if (!string.IsNullOrEmpty(MailSetting.Instance().MailDelivery.MailSettingDto.mobileMailAddress))
                btnAdd.Enabled = false;
            else
                btnAdd.Enabled = true;

            if (_selected == 0)
                btnEdit.Enabled = false;
            else
                btnEdit.Enabled = true;

            if (_selected == 2)
                btnDelete.Enabled = true;
            else
                btnDelete.Enabled = false;
        }

        private void HRSFX015000_Load(object sender, EventArgs e)
        {
            // LoadData runs first, because VerifyButton reads the mobile address that UpdateData
            // has just filled in.
            LoadData();
            VerifyButton();
        }
        /// <summary>
        /// Re-centers Done and Cancel and lines up Add, Edit and Delete along the top on every
        /// resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            //display button
            if (btnDone != null)
            {
                // Centers the Done and Cancel pair with a 10 px gap. With width 730 and 75 px
                // buttons, (730 - 160) / 2 = 285 for Done and 370 for Cancel.
                int x = (DisplayRectangle.Width - (this.btnDone.Width + this.btnCancel.Width + 10)) / 2;
                this.btnDone.Left = x;
                this.btnCancel.Left = x + this.btnDone.Width + 10;
                // The same spacing sets the top of the three upper buttons and the gap between
                // them. Add starts 3 px further in.
                int btwn = displayLeft + 7;
                this.btnAdd.Left = btwn + 3;
                this.btnEdit.Left = this.btnAdd.Left + this.btnAdd.Width + btwn;
                this.btnDelete.Left = this.btnEdit.Left + this.btnEdit.Width + btwn;
                this.btnAdd.Top = btwn;
                this.btnEdit.Top = btwn;
                this.btnDelete.Top = btwn;
            }

        }
        /// <summary>
        /// Draws an outer frame inset 5 px, ending 35 px above the bottom to leave room for Done
        /// and Cancel, then a frame around the grid.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rect = new Rectangle(5, 5, this.DisplayRectangle.Width - 10, this.DisplayRectangle.Height - 35);
            Graphics graphics = e.Graphics;

            graphics.DrawRectangle(new Pen(Hy.ReferMasterColorSetting().ssLr_3, 1), rect);

            // _columnHeader stays null until setupControlsEN has run, so painting before that
            // draws only the outer frame.
            if (_columnHeader != null)
            {
                int width = 0; int height = 0;

                // The frame covers three columns while the mobile column is visible and two
                // otherwise. Add and Delete call Invalidate so it is redrawn after they change the
                // column.
                if (_columnHeader[2].Visible)
                {
                    width = _columnHeader[0].Width + _columnHeader[1].Width + _columnHeader[2].Width;
                }
                else
                {
                    width = _columnHeader[0].Width + _columnHeader[1].Width;
                }
                // Runs from the header top to the bottom of the last row, plus 1: 25 + 8 + 8*22 -
                // 8 + 1 = 202 px.
                height = (_rowHeader[MAXITEM - 1].Location.Y + _rowHeader[MAXITEM - 1].Height) - _columnHeader[0].Top + 1;

                // Shifted 1 px up and left so the lines fall just outside the cells.
                graphics.DrawRectangle(new Pen(Hy.ReferMasterColorSetting().ssLr_3, 1),
                    _columnHeader[0].Location.X - 1,
                    _columnHeader[0].Location.Y - 1,
                    width,
                    height);
            }
        }
        /// <summary>
        /// Copies one combo box's selected value into the DTO field that its Name selects. Names
        /// without a case are ignored.
        /// </summary>
        private void GetDataFromCBBsWebMail(ComboBox comboBox)
        {
            if (comboBox != null)
            {
                switch (comboBox.Name)
                {
                    case HRSFX015000.WEBORDERRECEIPT:
                        mailSettingDto.orderWebFlg = comboBox.SelectedValue.ToString();
                        break;

                    case HRSFX015000.WEBORDERCONTRACT:
                        // Parses "1", "2" or "3" and splits the choice into a pair of flags:
                        // SendAll gives ("1", "1"), NotSendMarket_Streaming gives ("1", "2"), and
                        // NotSendAll gives ("2", "").
                        switch ((OrderDealingMailOption)Enum.Parse(typeof(OrderDealingMailOption), comboBox.SelectedValue.ToString()))
                        {
                            case OrderDealingMailOption.SendAll:
                                mailSettingDto.executeDeliveryWebFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                                mailSettingDto.executeDeliveryRangeWebFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                                break;
                            case OrderDealingMailOption.NotSendMarket_Streaming:
                                mailSettingDto.executeDeliveryWebFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                                mailSettingDto.executeDeliveryRangeWebFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
                                break;
                            case OrderDealingMailOption.NotSendAll:
                                mailSettingDto.executeDeliveryWebFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
                                mailSettingDto.executeDeliveryRangeWebFlg = "";
                                break;
                        }
                        break;
                    case HRSFX015000.WEBCANCELLATIONORDER:
                        mailSettingDto.cancelOrderWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.WEBPAYMENTCONFIRM:
                        mailSettingDto.depositWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.WEBALERTMAIL:
                        mailSettingDto.alarmDeliveryWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.WEBLOSSCUTTING:
                        mailSettingDto.lossCutDeliveryWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.WEBADDITION:
                        mailSettingDto.revocationDeliveryWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.WEBIMMEDIATE:
                        mailSettingDto.executeInstSettleWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.WEBORDERAUTOMATIC:
                        mailSettingDto.autoSettlementSettingWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.WEBACASHICHECK:
                        mailSettingDto.autoSettlementWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.WEBSWAPTRANSER:
                        mailSettingDto.swapTransferWebFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.LOGINWEBFLG:
                        mailSettingDto.loginWebFlg = comboBox.SelectedValue.ToString();
                        break;
                }
            }
        }
        /// <summary>
        /// Mobile counterpart of GetDataFromCBBsWebMail. It writes the Mobile fields of
        /// mailSettingDto.
        /// </summary>
        private void GetDataFromCBBsMobileMail(ComboBox comboBox)
        {
            if (comboBox != null)
            {
                switch (comboBox.Name)
                {
                    case HRSFX015000.MOBILEORDERRECEIPT:
                        mailSettingDto.orderMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.MOBILEORDERCONTRACT:
                        // Uses the same three-way split as the web column: ("1", "1"), ("1", "2")
                        // or ("2", "").
                        switch ((OrderDealingMailOption)Enum.Parse(typeof(OrderDealingMailOption), comboBox.SelectedValue.ToString()))
                        {
                            case OrderDealingMailOption.SendAll:
                                mailSettingDto.executeDeliveryMoblieFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                                mailSettingDto.executeDeliveryRangeMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                                break;
                            case OrderDealingMailOption.NotSendMarket_Streaming:
                                mailSettingDto.executeDeliveryMoblieFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                                mailSettingDto.executeDeliveryRangeMobileFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
                                break;
                            case OrderDealingMailOption.NotSendAll:
                                mailSettingDto.executeDeliveryMoblieFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
                                mailSettingDto.executeDeliveryRangeMobileFlg = "";
                                break;
                        }
                        break;
                    case HRSFX015000.MOBILECANCELLATIONORDER:
                        mailSettingDto.cancelOrderMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.MOBILEPAYMENTCONFIRM:
                        mailSettingDto.depositMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.MOBILEALERTMAIL:
                        mailSettingDto.alarmDeliveryMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.MOBILELOSSCUTTING:
                        mailSettingDto.lossCutDeliveryMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.MOBILEACASHICHECK:
                        mailSettingDto.autoSettlementSettingMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.MOBILEADDITION:
                        mailSettingDto.autoSettlementMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.MOBILESWAPTRANSER:
                        mailSettingDto.swapTransferMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                    case HRSFX015000.LOGINMOBILEFLG:
                        mailSettingDto.loginMobileFlg = comboBox.SelectedValue.ToString();
                        break;
                }
            }
        }
        /// <summary>
        /// Handles clicks on header 0 and on both address labels. It first clears all selection,
        /// then highlights the clicked column and records it in _selected.
        /// </summary>
        private void lbl_Click(object sender, EventArgs e)
        {
            _selected = 0;
            this._columnHeader[1].Selected = false;
            this._columnHeader[2].Selected = false;
            // Both loops use _rowEmail1.Length. Both arrays hold MAXITEM cells.
            for (int i = 0; i < _rowEmail1.Length; i++)
            {
                this._rowEmail1[i].Selected = false;
                this._rowEmail2[i].Selected = false;
            }
            // Header 0 is the only MyPanelBar wired to this handler. Clicking it leaves nothing
            // selected, which disables Edit and Delete.
            if (sender is MyPanelBar)
            {
                VerifyButton();
                return;
            }
            // Any other sender is one of the two address labels, told apart by the Name set in
            // setupControlsEN.
            Label lbl = (Label)sender;
            if (lbl.Name == "lblEmailAdress0")
            {
                this._columnHeader[1].Selected = true;
                for (int i = 0; i < _rowEmail1.Length; i++)
                {
                    this._rowEmail1[i].Selected = true;
                }
                _selected = 1;
            }
            if (lbl.Name == "lblEmailAdress1")
            {
                this._columnHeader[2].Selected = true;
                for (int i = 0; i < _rowEmail2.Length; i++)
                {
                    this._rowEmail2[i].Selected = true;
                }
                _selected = 2;
            }
            VerifyButton();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Collects every combo box into the DTO, forces fixed flags, sends the settings and closes
        /// with OK unless an error code comes back.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            // Hides the dialog while the request runs. The error paths set Opacity again before
            // returning.
            Opacity = 0;

            // Reads both columns, including a hidden mobile column, so their values are always
            // written to the DTO.
            for (int i = 0; i < MAXITEM; i++)
            {
                GetDataFromCBBsWebMail(_comboBoxesEmail1[i]);
                GetDataFromCBBsMobileMail(_comboBoxesEmail2[i]);
            }
            // Flags with no combo box in this dialog get fixed values of "1" or "2" on every save.
            mailSettingDto.mailadressWebFlg = ((int)OrderDealingMailOption.SendAll).ToString();
            mailSettingDto.passwordWebFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
            mailSettingDto.mailadressMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
            mailSettingDto.passwordMobileFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
            mailSettingDto.revocationDeliveryWebFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
            mailSettingDto.revocationDeliveryMobileFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
            mailSettingDto.executeInstSettleWebFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
            mailSettingDto.executeInstSettleMobileFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
            mailSettingDto.cashFlowWebFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();
            mailSettingDto.cashFlowMobileFlg = ((int)OrderDealingMailOption.NotSendMarket_Streaming).ToString();

            // The DTO goes into the singleton first, because UpdateMailSetting sends the
            // singleton's copy.
            MailSetting.Instance().MailDelivery.MailSettingDto = mailSettingDto;
            ApiResponse response = MailSetting.Instance().UpdateMailSetting();
            // Only a code equal to CMMSGLanguage.MessageId61970, or an empty code, reaches the OK
            // close; the first also shows a message. An expired session or any other non-empty
            // code shows an error and keeps the dialog open.
            if (response.sCode == CMMSGLanguage.MessageId61970)
            {
                CommonUtility.ShowMessage(rmItem.GetString("MessageId65121", _culInfo), rmTxt.GetString("ID_FORMCHANGE", _culInfo), rmItem.GetString("WARNING_MessageId62063", _culInfo), this);
            }
            else
            {
                if (response.sCode == HttpResponseCode.SESSION_EXPIRED)
                {
                    CommonUtility.ShowResponseError(_culInfo, response, this);
                    Opacity = 100;
                    return;
                }
                else if (!string.IsNullOrEmpty(response.sCode))
                {
                    CommonUtility.ShowMessage(rmItem.GetString("MessageId65121", _culInfo), rmTxt.GetString("ID_FORMCHANGE", _culInfo), response.sMessage, this);
                    Opacity = 100;
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;            
            this.Close();
        }
        /// <summary>
        /// Asks for the second address and, on OK, fills the mobile column with "1" for every
        /// listed mobile flag. The change reaches only the singleton; nothing is sent until Done.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            HRSFX015001 frm = new HRSFX015001();
            frm.StartPosition = FormStartPosition.Manual;
            frm.Text = rmItem.GetString("AddMailAddress", _culInfo);
            frm.TitleError = rmItem.GetString("MessagAdd", _culInfo);
            // NumberEmail 2 marks the second address slot for the entry dialog.
            frm.NumberEmail = 2;
            frm.ShowInTaskbar = false;
            frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);
            // Clamps the centered location after it is computed. The dialog is owned by the
            // top-most form.
            HRSFX002000.MakeValidFormLocation(frm);
            frm.ShowDialog(CommonUtility.GetTopMostForm(this));
            if (frm.DialogResult == DialogResult.OK)
            {
                mailSettingDto.mobileMailAddress = frm.EmailAddress;
                mailSettingDto.alarmDeliveryMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.cancelOrderMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.cashFlowMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.depositMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.executeDeliveryMoblieFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.executeDeliveryRangeMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.executeInstSettleMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.lossCutDeliveryMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.mailadressMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.marginCallDeliveryMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.marginCheckConflictMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.orderMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.passwordMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.revocationDeliveryMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                mailSettingDto.swapTransferMobileFlg = ((int)OrderDealingMailOption.SendAll).ToString();
                MailSetting.Instance().MailDelivery.MailSettingDto = mailSettingDto;

                // Layout is suspended while the column is shown and filled, then Invalidate
                // redraws the grid frame at three-column width.
                this.SuspendLayout();
                this._emailAddress[1].Text = mailSettingDto.mobileMailAddress;

                //visible/hidden
                this._columnHeader[2].Visible = true;
                this._columnHeader[2].Selected = false;
                for (int i = 0; i < _rowEmail2.Length; i++)
                {
                    this._rowEmail2[i].Visible = true;
                    this._rowEmail2[i].Selected = false;
                }

                // Loads the "1" values just set into the mobile combo boxes.
                SetDataForCBBsMobileMail(mailSettingDto);

                this.ResumeLayout();
                this.Invalidate();
                // Clears the selection, so VerifyButton disables Edit and Delete and disables Add
                // now that an address exists.
                _selected = 0;
                VerifyButton();
            }
            return;
        }
        /// <summary>
        /// Clears the mobile address in the DTO and the singleton and hides its column. The mobile
        /// flags are kept, and the server hears of it only on Done.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            mailSettingDto.mobileMailAddress = "";
            MailSetting.Instance().MailDelivery.MailSettingDto = mailSettingDto;

            this.SuspendLayout();

            //visible/hidden
            this._columnHeader[2].Visible = false;
            this._columnHeader[2].Selected = false;
            for (int i = 0; i < _rowEmail2.Length; i++)
            {
                this._rowEmail2[i].Visible = false;
                this._rowEmail2[i].Selected = false;
            }

            this.ResumeLayout();
            this.Invalidate();
            _selected = 0;
            // With the singleton's address now empty, this re-enables Add.
            VerifyButton();
        }
        /// <summary>
        /// Edits the address of the selected column through the same entry dialog. NumberEmail
        /// carries _selected, which is 1 or 2 whenever Edit is enabled.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            HRSFX015001 frm = new HRSFX015001();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Text = rmItem.GetString("EditEmailAddress", _culInfo);
            frm.TitleError = rmItem.GetString("MessageEdit", _culInfo);
            frm.NumberEmail = _selected;
            frm.ShowInTaskbar = false;
            if (_selected == 1)
            {
                // Prefills from the singleton, which Add, Delete and earlier edits keep in step
                // with mailSettingDto.
                frm.EmailAddress = MailSetting.Instance().MailDelivery.MailSettingDto.mailAddress;
            }
            else if (_selected == 2)
            {
                frm.EmailAddress = MailSetting.Instance().MailDelivery.MailSettingDto.mobileMailAddress;
            }
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                // On OK the new address goes into the DTO, its header label and the singleton. It
                // is not sent until Done.
                if (_selected == 1)
                {
                    mailSettingDto.mailAddress = frm.EmailAddress;
                    this._emailAddress[0].Text = mailSettingDto.mailAddress;
                }
                else if (_selected == 2)
                {
                    mailSettingDto.mobileMailAddress = frm.EmailAddress;
                    this._emailAddress[1].Text = mailSettingDto.mobileMailAddress;
                }
                MailSetting.Instance().MailDelivery.MailSettingDto = mailSettingDto;
                _selected = 0;
            }
        }
        /// <summary>
        /// Disabled buttons do not raise mouse events of their own, so the form shows their tooltip
        /// when the pointer is over one. The tooltip appears once until the pointer reaches empty
        /// form area.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Control c;
            c = GetChildAtPoint(e.Location);
            if (c != null)
            {
                if ((!c.Enabled) && (_currentToolTipControl == null))
                {
                    string s;
                    s = ttNotify.GetToolTip(c);
                    int X;
                    int Y;
                    // The offset comes from Cursor.Current.HotSpot and is moved down by the header
                    // height.
                    X = Cursor.Current.HotSpot.X;
                    Y = Cursor.Current.HotSpot.Y;

                    // The tip stays up for 5000 ms, or until the pointer leaves the child control
                    // area or the form.
                    ttNotify.Show(s, c, X, Y + HRSFX015000.MINHEIGHTHEAD, 5000);

                    _currentToolTipControl = c;

                }
            }
            else
            {
                // Over empty form area, the hand-shown tip is hidden and tracking resets, so the
                // next disabled control can show its tip.
                if (_currentToolTipControl != null) ttNotify.Hide(_currentToolTipControl);
                _currentToolTipControl = null;
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the form hides any tip that OnMouseMove showed by hand.
            if (_currentToolTipControl != null)
                ttNotify.Hide(_currentToolTipControl);
            _currentToolTipControl = null;
        }
        private void btnAdd_MouseEnter(object sender, EventArgs e)
        {
            {
                // Turns ttNotify off and back on each time the pointer enters this button. Edit
                // and Delete do the same.
                ttNotify.Active = false;
                ttNotify.Active = true;
            }
        }
        private void btnEdit_MouseEnter(object sender, EventArgs e)
        {
            {
                ttNotify.Active = false;
                ttNotify.Active = true;
            }
        }
        private void btnDelete_MouseEnter(object sender, EventArgs e)
        {
            {
                ttNotify.Active = false;
                ttNotify.Active = true;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns ttNotify, which was created with it, so disposing components also
            // disposes the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnAdd = new PCButton();
            this.btnEdit = new PCButton();
            this.btnDelete = new PCButton();
            this.btnDone = new PCButton();
            this.btnCancel = new PCButton();
            this.ttNotify = new ToolTip(components);
            this.SuspendLayout();
            this.btnAdd.BackColor = Color.Transparent;
            this.btnAdd.Location = new Point(15, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ReadOnly = false;
            this.btnAdd.Size = new Size(75, 21);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseEnter += new EventHandler(this.btnAdd_MouseEnter);
            this.btnEdit.BackColor = Color.Transparent;
            this.btnEdit.Location = new Point(114, 10);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ReadOnly = false;
            this.btnEdit.Size = new Size(75, 21);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnEdit.MouseEnter += new EventHandler(this.btnEdit_MouseEnter);
            this.btnDelete.BackColor = Color.Transparent;
            this.btnDelete.Location = new Point(211, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = false;
            this.btnDelete.Size = new Size(75, 21);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnDelete.MouseEnter += new EventHandler(this.btnDelete_MouseEnter);
            this.btnDone.Anchor = AnchorStyles.Bottom;
            this.btnDone.BackColor = Color.Transparent;
            this.btnDone.Location = new Point(267, 374);
            this.btnDone.Name = "btnDone";
            this.btnDone.ReadOnly = false;
            this.btnDone.Size = new Size(75, 21);
            this.btnDone.TabIndex = 3;
            this.btnDone.TabStop = false;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(348, 374);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new Size(75, 21);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnDone;
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.AutoValidate = AutoValidate.Disable;
            base.CancelButton = this.btnCancel;
            base.CausesValidation = false;
            base.ClientSize = new Size(732, 399);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.btnDone);
            base.Controls.Add(this.btnAdd);
            base.Name = "HRSFX015000";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Response Setting";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
