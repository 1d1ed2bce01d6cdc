using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core;
using Penguin.Data;
using Penguin.Dialogs;
using System.Resources;
using System;
using Penguin.Languages;
using HRSFX021001 = Penguin.Dialogs.HRSFX021001;

namespace Penguin.Forms
{
	/// <summary>
	/// Summary description for HRSFX050004.
	/// </summary>
	public partial class HRSFX050004 : MasterDialog
	{

		#region define final variable

		//error code
		////generall
		private const string LANGUAGE = "Language";
		private const string JAPANESE = "ja-JP";

		////_FormPopupOrderStatus
		private const string FORMTITLE = "FormTitle";
		private const string ENGLISH = "en-US";
		private const string CURRENCYPAIR = "CurrencyPair";
		private const string ORDERID = "OrderID";
		private const string CURRENTINFO = "CurrentInfo";
		private const string BUTTONNAME = "ButtonClose";
		private const string TOOLTIP = "ToolTip";

		//column name
		private const string COLUMN_TABLE_ORDERACCEPTANCEDATETIME = "Order_change_history_0";
		private const string COLUMN_TABLE_ORDERMETHOD = "Order_change_history_1";
		private const string COLUMN_TABLE_SELLBUYIMAGE = "Order_change_history_2";
		private const string COLUMN_TABLE_ORDERTYPE = "Order_change_history_3";
		private const string COLUMN_TABLE_CROSSORDER = "Order_change_history_4";
		private const string COL_FIFO = "Order_change_history_5";
		private const string COL_CLOSE_OPTION = "Order_change_history_6";
		private const string COLUMN_TABLE_LOTNUMBER = "Order_change_history_7";
		private const string COLUMN_TABLE_EXECUTIONCONDITION = "Order_change_history_8";
		private const string COLUMN_TABLE_SPECIFIEDRATE = "Order_change_history_9";
		private const string COLUMN_TABLE_CLOSE_PIP = "Order_change_history_10";
		private const string COLUMN_TABLE_TRAIL = "Order_change_history_11";
		private const string COLUMN_ACTIVATE_PRICE = "Order_change_history_12";
		private const string COLUMN_ACTIVATE_DATETIME = "Order_change_history_13";
		private const string COLUMN_TABLE_EXPIRATION = "Order_change_history_14";
		private const string COLUMN_TABLE_TIMESPECIFYING = "Order_change_history_15";
		private const string COLUMN_TABLE_REPEAT_INTEVAL = "col_RepeatInteval";
		private const string COLUMN_TABLE_REPEAT_ENDDATE = "col_RepeatEndDate";

		//semantics value

		private const string COLUMN_TABLE_SELLBYVALUE = "SellByValue";
		private const string CHANGINGDATETIME= "ChangingDateTime";
		private const string ORDERMETHOD= "OrderMethod";
		private const string SELLBY= "SellBy";
		private const string ORDERTYPE= "OrderType";
		private const string CROSSORDER = "CrossOrder";
		private const string ORDERLOT = "OrderLotNo";
		private const string EXCONDITION = "ExclutionCondition";
		private const string SPECIFIEDRATE = "SpecifiedRate";
		private const string TRAIL = "Trail";
		private const string EXPIRATION = "Expiration";
		private const string TIMESPECIFYING = "TimeSpecifying";
	 	private const string FIFO = "col_FIFO";
	 	private const string CLOSE_OPTION = "col_closeOption";
		private const string ACTIVATE_PRICE = "col_activatePrice";
		private const string ACTIVATE_DATETIME = "col_activateDateTime";

		private const string PIP_SPREAD = "PipSpread";

		//Column id of Gridview
		private const string ORDER_METHOD_1 = "Order_Method_1";
		private const string ORDER_METHOD_2 = "Order_Method_2";
		private const string ORDER_METHOD_3 = "Order_Method_3";
		private const string ORDER_METHOD_4 = "Order_Method_4";
		private const string ORDER_METHOD_5 = "Order_Method_5";
		private const string ORDER_METHOD_6 = "Order_Method_6";
		private const string ORDER_METHOD_7 = "Order_Method_7";
		private const string ORDER_METHOD_8 = "Order_Method_8";
		private const string ORDER_METHOD_9 = "Order_Method_9";

		private const string ORDER_TYPE_1 = "OrderType_1";
		private const string ORDER_TYPE_2 = "OrderType_2";
		private const string ORDER_TYPE_3 = "OrderType_3";

		private const string EXPIRATION_1 = "Expiration_1";
		private const string EXPIRATION_2 = "Expiration_2";
		private const string EXPIRATION_4 = "Expiration_4";

		private const string EXECUTION_CONDITION_1 = "Execution_Condition_1";
		private const string EXECUTION_CONDITION_2 = "Execution_Condition_2";
		private const string EXECUTION_CONDITION_3 = "Execution_Condition_3";
		private const string EXECUTION_CONDITION_4 = "Execution_Condition_4";
		private const string EXECUTION_CONDITION_5 = "Execution_Condition_5";
		private const string EXECUTION_CONDITION_6 = "Execution_Condition_6";
		private const string EXECUTION_CONDITION_7 = "Execution_Condition_7";
		private const string EXECUTION_CONDITION_8 = "Execution_Condition_8";
		private const string EXECUTION_CONDITION_9 = "ExecutionCondition_9";
		private const string EXECUTION_CONDITION_10 = "ExecutionCondition_10";
		private const string EXECUTION_CONDITION_11 = "ExecutionCondition_11";
		private const string EXECUTION_CONDITION_12 = "ExecutionCondition_12";
		private const string EXECUTION_CONDITION_13 = "ExecutionCondition_13";

		private const string ORDER_METHOD_1_VALUE = "1";
		private const string ORDER_METHOD_2_VALUE = "2";
		private const string ORDER_METHOD_3_VALUE = "4";
		private const string ORDER_METHOD_4_VALUE = "10";
		private const string ORDER_METHOD_5_VALUE = "11";
		private const string ORDER_METHOD_6_VALUE = "12";
		private const string ORDER_METHOD_7_VALUE = "13";
		private const string ORDER_METHOD_8_VALUE = "14";
		private const string ORDER_METHOD_9_VALUE = "15";

		private const string ORDER_TYPE_1_VALUE = "1";
		private const string ORDER_TYPE_2_VALUE = "2";
		private const string ORDER_TYPE_3_VALUE = "3";

		private const string EXPIRATION_1_VALUE = "1";
		private const string EXPIRATION_2_VALUE = "3";
		private const string EXPIRATION_3_VALUE = "6";
		private const string EXPIRATION_4_VALUE = "8";

		private const string EXECUTION_CONDITION_1_VALUE = "1";
		private const string EXECUTION_CONDITION_2_VALUE = "2";
		private const string EXECUTION_CONDITION_3_VALUE = "3";
		private const string EXECUTION_CONDITION_4_VALUE = "9";
		private const string EXECUTION_CONDITION_5_VALUE = "10";
		private const string EXECUTION_CONDITION_6_VALUE = "11";
		private const string EXECUTION_CONDITION_7_VALUE = "12";
		private const string EXECUTION_CONDITION_8_VALUE = "13";
		private const string EXECUTION_CONDITION_9_VALUE = "14";
		private const string EXECUTION_CONDITION_10_VALUE = "15";
		private const string EXECUTION_CONDITION_11_VALUE = "16";
		private const string EXECUTION_CONDITION_12_VALUE = "17";
		private const string EXECUTION_CONDITION_13_VALUE = "18";

		private const string CROSS_ORDER_1 = "CrossOrder_1" ;
		private const string CROSS_ORDER_2 = "CrossOrder_2" ;

		private const string CROSS_ORDER_1_VALUE = "1";
		private const string CROSS_ORDER_2_VALUE = "2";

		private const float RATIO_FONT_SIZE1 = 0.86f;
		private const float RATIO_FONT_SIZE2 = 1.0f;
		private const float RATIO_FONT_SIZE3 = 1.20f;
		private const float RATIO_FONT_SIZE4 = 1.45f;
		private const float RATIO_FONT_SIZE5 = 1.84f;
		private const int NUMBER_COLUMN = 13;

		#endregion


		#region variable



		private bool _isRow = false;
		//the content string of the following strings will be extract from Language file
		private string m_strChangingDateTime = "";
		private string m_strOrderMethod = "";
		private string m_strSellBy="";
		private string m_strOrderType="";
		private string m_strCrossOrder="";
		private string m_strOrderLot="";
		private string m_strExCondition="";
		private string m_strSpecifiedRate="";
		private string m_strTrail="";
		private string m_strActivatePrice = "";
		private string m_strActivateDateTime = "";
		private string m_strExpiration="";
		private string m_strTimeSpecifying="";
		private string m_strRepeatInteval = "";
		private string m_strRepeatEndDate = "";
		private string m_strPipSpread ="";

        private string strResult = string.Empty;
        private int iRowIndexScroll = -1;

		//add for hrs0014
		private int displayColumn = 17;
		private StringCollection collection;
		private bool iCheck = true;
		private string strLoadTime = string.Empty;
		private string _orderId;
		private bool _isClosing = false;
		private ResourceManager rm;
		private Color commonTextColor;
		private int iFontHeight;
		private HRSFX021001 dlg021001 = new HRSFX021001(8);

		private DataTable dataTable = new DataTable();

		private System.ComponentModel.IContainer components;
		private float fRatio = 1.0f;
		System.Collections.ArrayList aLst_ColumnWidthOrigin = new System.Collections.ArrayList();
		System.Collections.ArrayList aLst_ColumnWidthChange = new System.Collections.ArrayList();


		#region control
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Label lblCurrencyPair;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Label lblOrderID;
		private System.Windows.Forms.Label lblValueOfCurrencyPair;
		private System.Windows.Forms.Label lblCurrentInfomation;
		private System.Windows.Forms.Label lblDate;
		private ToolTip toolTipHRSFX050004;
		private GridviewCustom gvOrderChangingList;
		private PCButton btnClose;
		#endregion

		#endregion variable


		#region method

		public HRSFX050004(string orderId, string currencyPair)
		{
			InitColorSetting();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			rm = new ResourceManager(typeof(Penguin.Languages.HRSFX050004));
			lblValueOfCurrencyPair.Text = currencyPair;
			lblDate.Text = DateTexts.Now();
			lblID.Text = orderId;
			this._orderId=orderId;
			SetFontType(this, ThemeStore.GetInstance().BaseFont);

			this.AcceptButton = btnClose;

			#region Request data from api
            System.ComponentModel.BackgroundWorker gr = new System.ComponentModel.BackgroundWorker();
            gr.DoWork += new DoWorkEventHandler(bgwPullApi_DoWork);
            gr.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPullApi_RunWorkerCompleted);
            gr.RunWorkerAsync();
            #endregion
        }

        #region Load data from API
        private void bgwPullApi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_isClosing) { return; }
            Penguin.Core.HTTP.PIXAPIResponse resultReceive = e.Result as Penguin.Core.HTTP.PIXAPIResponse;
            if (resultReceive.sCode.Equals(js.bta(32665)))
            {
                OrderSearchDetailService orderservice = new OrderSearchDetailService();
                orderservice.ParseJson(resultReceive.sRespJson);
                DataTable orderTable = GetTable(orderservice);
                this.gvOrderChangingList.dataGridview.BindingContext[orderTable].EndCurrentEdit();
                this.gvOrderChangingList.dataGridview.DataSource = orderTable;
                FontSize(Workspace.FontSize);//HRSFX050004_Load is called first, so data is null, then bgw is run to get data. GetData call again "FontSize" function
                this.gvOrderChangingList.dataGridview.ClearSelection();
            }
            else if (resultReceive.sCode.Equals(js.bta(32377)))
            {
                CommonUtility.ShowResponseError(_culInfo, resultReceive, this);
            }
            else
            {
                if (!resultReceive.sCode.Equals(string.Empty))
                {
                    ResourceManager _res = new ResourceManager(typeof(CMMSG));
                    CommonUtility.ShowMessage(_res.GetString(js.bta(32366), _culInfo), js.bta(32665), resultReceive.sMessage, this);
                }
            }
        }

        private void bgwPullApi_DoWork(object sender, DoWorkEventArgs e)
        {
            String pathApi = ProgramConstants.TradingServerUrl + ProgramConstants.OrderSearchDetailServicePath;
            Penguin.Core.HTTP.PIXAPI sendDataCtl = new Penguin.Core.HTTP.PIXAPI();
            OrderSearchDetailService sendService = new OrderSearchDetailService();
            sendService.SessionId = PDBase.Instance().SessionId;
            sendService.OrderId = _orderId;
            TableResultCondition tableResultCondition = new TableResultCondition()
            {
                PageIndex = js.bta(32323),
                PageRowSize = js.bta(32423)
            };
            string sendJson = sendService.ToJson();
            Penguin.Core.HTTP.PIXAPIResponse socketData = sendDataCtl.WebMethod(sendJson, pathApi);
            e.Result = socketData;
        }
        #endregion Load data from API
        #region InitColorSetting
		private void InitColorSetting()
		{
			commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
		}
		#endregion InitColorSetting

		private void SetFontType(Control _control, Font font)
		{
			List<Control> _controlList = new List<Control>();
			foreach (Control c in _control.Controls)
			{
				if (c is Label || c is Button)
				{
					SetFontType(c, font);
					c.Font = font;
				}
			}
		}

		/// <summary>
		/// Event happen when form appear
		/// </summary>
		/// <param name="e">event argument</param>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// no focus back from btnClose due to lost selection in gridview
			gvOrderChangingList.dataGridview.ClearSelection();
			gvOrderChangingList.dataGridview.CurrentCell = null;

		}
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			this._isClosing = true;
		}

		private void HRSFX050004_Load(object sender, EventArgs e)
		{
			this.gvOrderChangingList.dataGridview.CellClick += new DataGridViewCellEventHandler(this.dataGridview_CellClick);
			gvOrderChangingList.dataGridview.ReadOnly = true;

			setupControlsEN();//setup colors for controls

			this.Init();
			this.btnClose.EnableFocus = true;
			gvOrderChangingList.dataGridview.ClearSelection();
			gvOrderChangingList.imagebutton.TabStop = false;
			btnClose.Focus();
			btnClose.TabStop = true;

			aLst_ColumnWidthOrigin.Clear();
			for (int i = 0; i < NUMBER_COLUMN; i++) aLst_ColumnWidthOrigin.Add(gvOrderChangingList.dataGridview.Columns[i].Width.ToString());

			FontSize(Workspace.FontSize);
			HRSFX002000.MakeValidFormLocation(this);
			Tooltip(Workspace.TooltipVisible);

			lblOrderID.Location = new System.Drawing.Point((lblValueOfCurrencyPair.Right + 3), lblOrderID.Location.Y);
			lblID.Location = new System.Drawing.Point((lblOrderID.Right + 3), lblOrderID.Location.Y);

		}

		private void dataGridview_CellClick(object sender, DataGridViewCellEventArgs e)
		{

		}


		/// <summary>
		/// Close button click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{

		     DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// HRSFX021001 form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnImageButton_Click(object sender, EventArgs e)
		{
			dlg021001.PassCtrl = new HRSFX021001.PassControl(PassData);
			dlg021001.StartPosition = FormStartPosition.Manual;
			dlg021001.ShowInTaskbar = false;
			dlg021001.updateCols(displayColumn, collection, false);
			dlg021001.Location = CommonUtility.GetCenterLocation(this, dlg021001.Bounds);
			HRSFX002000.MakeValidFormLocation(dlg021001);
			dlg021001.ShowDialog(CommonUtility.GetTopMostForm(this));
		}

		public override void FontSize(int size)
		{
			base.FontSize(size);

			// save user change column width
			if (aLst_ColumnWidthChange.Count > 0)
			{
				System.Collections.ArrayList aLst_Current = new System.Collections.ArrayList();
				for (int i = 0; i < NUMBER_COLUMN; i++) aLst_Current.Add(gvOrderChangingList.dataGridview.Columns[i].Width.ToString());
				for (int i = 0; i < aLst_ColumnWidthChange.Count; i++)
				{
					if (!aLst_ColumnWidthChange[i].ToString().Equals(aLst_Current[i].ToString()))//user manua change size
					{
						int _width = (int)Math.Round((Double)(int.Parse(aLst_Current[i].ToString()) / fRatio));
						aLst_ColumnWidthOrigin[i] = _width.ToString();
					}
				}
			}

			if (size == 0)//Small
			{
				this.gvOrderChangingList.dataGridview.Font = ThemeStore.GetInstance().FontXSmall;
				this.gvOrderChangingList.dataGridview.ColumnHeadersDefaultCellStyle.Font = ThemeStore.GetInstance().FontXSmall;
				this.gvOrderChangingList.dataGridview.RowsDefaultCellStyle.Font = ThemeStore.GetInstance().FontXSmall;
				this.iFontHeight = (int)ThemeStore.GetInstance().FontXSmall.GetHeight();
				fRatio = RATIO_FONT_SIZE1;

			}
			else if (size == 1)//Normal
			{
				this.gvOrderChangingList.dataGridview.Font = ThemeStore.GetInstance().FontSmall;
				this.gvOrderChangingList.dataGridview.ColumnHeadersDefaultCellStyle.Font = ThemeStore.GetInstance().FontSmall;
				this.gvOrderChangingList.dataGridview.RowsDefaultCellStyle.Font = ThemeStore.GetInstance().FontSmall;
				this.iFontHeight = (int)ThemeStore.GetInstance().FontSmall.GetHeight();
				fRatio = RATIO_FONT_SIZE2;
			}
			else if (size == 2)//Large
			{
				this.gvOrderChangingList.dataGridview.Font = ThemeStore.GetInstance().FontMedium;
				this.gvOrderChangingList.dataGridview.ColumnHeadersDefaultCellStyle.Font = ThemeStore.GetInstance().FontMedium;
				this.gvOrderChangingList.dataGridview.RowsDefaultCellStyle.Font = ThemeStore.GetInstance().FontMedium;
				this.iFontHeight = (int)ThemeStore.GetInstance().FontMedium.GetHeight();
				fRatio = RATIO_FONT_SIZE3;
			}
			else if (size == 3)//EL
			{
				this.gvOrderChangingList.dataGridview.Font = ThemeStore.GetInstance().FontLarge;
				this.gvOrderChangingList.dataGridview.ColumnHeadersDefaultCellStyle.Font = ThemeStore.GetInstance().FontLarge;
				this.gvOrderChangingList.dataGridview.RowsDefaultCellStyle.Font = ThemeStore.GetInstance().FontLarge;
				this.iFontHeight = (int)ThemeStore.GetInstance().FontLarge.GetHeight();
				fRatio = RATIO_FONT_SIZE4;
			}
			else if (size == 4)
			{
				this.gvOrderChangingList.dataGridview.Font = ThemeStore.GetInstance().FontXLarge;
				this.gvOrderChangingList.dataGridview.ColumnHeadersDefaultCellStyle.Font = ThemeStore.GetInstance().FontXLarge;
				this.gvOrderChangingList.dataGridview.RowsDefaultCellStyle.Font = ThemeStore.GetInstance().FontXLarge;
				this.iFontHeight = (int)ThemeStore.GetInstance().FontXLarge.GetHeight();
				fRatio = RATIO_FONT_SIZE5;
			}

			if (this.gvOrderChangingList.dataGridview.Rows.Count > 0)
			{
				this.gvOrderChangingList.dataGridview.ColumnHeadersHeight = this.iFontHeight + 10;
				for (int i = 0; i < this.gvOrderChangingList.dataGridview.Rows.Count; i++)
				{
					gvOrderChangingList.dataGridview.Rows[i].Height = iFontHeight + 10;
				}
			}
			else
			{
				this.gvOrderChangingList.dataGridview.ColumnHeadersHeight = this.iFontHeight + 10;
			}
			for (int i = 0; i < NUMBER_COLUMN; i++)
			{
				gvOrderChangingList.dataGridview.Columns[i].Width = (int)Math.Ceiling((float)(int.Parse(aLst_ColumnWidthOrigin[i].ToString()) * fRatio));
			}

			// save column lateol width user change
			aLst_ColumnWidthChange.Clear();
			for (int i = 0; i < NUMBER_COLUMN; i++) aLst_ColumnWidthChange.Add(gvOrderChangingList.dataGridview.Columns[i].Width.ToString());
		}


		private float GetFontSize()
		{
			float flRowHeight = 0;
			switch (Workspace.FontSize)
			{
				case 0: //Small
					flRowHeight = ThemeStore.GetInstance().FontXSmall.GetHeight();
					break;
				case 1: //Normal
					flRowHeight = ThemeStore.GetInstance().FontSmall.GetHeight();
					break;
				case 2: //Large
					flRowHeight = ThemeStore.GetInstance().FontMedium.GetHeight();
					break;
				case 3: //EL
					flRowHeight = ThemeStore.GetInstance().FontLarge.GetHeight();
					break;
				case 4:
					flRowHeight = ThemeStore.GetInstance().FontXLarge.GetHeight();
					break;
			}
			return flRowHeight;
		}
		#endregion method

		#region private method

        private void Init()
        {
            toolTipHRSFX050004.SetToolTip(this.gvOrderChangingList.imagebutton, rm.GetString(js.bta(32415), _culInfo));
            this.InitGridViewColumns();
            this.collection = new System.Collections.Specialized.StringCollection();

            if (this.gvOrderChangingList != null)
            {
                for (int i = 0; i < this.gvOrderChangingList.dataGridview.Columns.Count; i++)
                {
                    this.collection.Add(this.gvOrderChangingList.dataGridview.Columns[i].Name);
                }
            }
        }



		/// <summary>
		/// setup column in gridview order
		/// </summary>
		private void InitGridViewColumns()
		{
			gvOrderChangingList.ApplyTheme(_theme);
			gvOrderChangingList.dataGridview.RowsDefaultCellStyle.ForeColor = commonTextColor;
            if (ProgramVariant.Current != ProgramVariant.Numbers.Second)
            {
                gvOrderChangingList.dataGridview.RowsDefaultCellStyle.SelectionForeColor = commonTextColor;
            }
			gvOrderChangingList.dataGridview.AllowUserToAddRows = false;
			gvOrderChangingList.dataGridview.AllowUserToDeleteRows = false;
			gvOrderChangingList.dataGridview.AllowUserToOrderColumns = false;
			gvOrderChangingList.dataGridview.AllowUserToResizeRows = false;
			gvOrderChangingList.dataGridview.RowHeadersVisible = false;
			gvOrderChangingList.dataGridview.EnableHeadersVisualStyles = false;
			gvOrderChangingList.dataGridview.AutoGenerateColumns = false;

			DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
			col0.HeaderText = m_strChangingDateTime;
			col0.ReadOnly = true;
			col0.Name = js.bta(31804);
			col0.DataPropertyName = js.bta(31804);
			col0.SortMode = DataGridViewColumnSortMode.NotSortable;
			col0.Width = 120;
			col0.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col0.MinimumWidth = 15;

			DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
			col1.HeaderText = m_strOrderMethod;
			col1.Name = js.bta(31772);
			col1.ReadOnly = true;
			col1.DataPropertyName = js.bta(31772);
			col1.SortMode = DataGridViewColumnSortMode.NotSortable;
			col1.Width = 80;
			col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col1.MinimumWidth = 15;

			DataGridViewImageColumn col2 = new DataGridViewImageColumn();

			col2.Name = js.bta(31998);
			col2.HeaderText = m_strSellBy;
			col2.ReadOnly = true;
			col2.DataPropertyName = js.bta(31998);
			col2.SortMode = DataGridViewColumnSortMode.NotSortable;
			col2.Width = 80;
			col2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col2.MinimumWidth = 15;

			DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();

			col3.HeaderText = m_strOrderType;
			col3.ReadOnly = true;
			col3.Name = js.bta(29564);
			col3.DataPropertyName = js.bta(29564);
			col3.SortMode = DataGridViewColumnSortMode.NotSortable;
			col3.Width = 80;
			col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col3.MinimumWidth = 15;

			DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
			col4.HeaderText = m_strCrossOrder;
			col4.ReadOnly = true;
			col4.Name = js.bta(29531);
			col4.DataPropertyName = js.bta(29531);
			col4.SortMode = DataGridViewColumnSortMode.NotSortable;
			col4.Width = 80;
			col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col4.MinimumWidth = 15;

			DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
			col5.HeaderText = rm.GetString(js.bta(29463), _culInfo);
			col5.ReadOnly = true;
			col5.Name = js.bta(29655);
			col5.DataPropertyName = js.bta(29655);
			col5.SortMode = DataGridViewColumnSortMode.NotSortable;
			col5.Width = 80;
			col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col5.MinimumWidth = 15;

			DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
			col6.HeaderText = rm.GetString(js.bta(29631), _culInfo);
			col6.ReadOnly = true;
			col6.Name = js.bta(29579);
			col6.DataPropertyName = js.bta(29579);
			col6.SortMode = DataGridViewColumnSortMode.NotSortable;
			col6.Width = 140;
			col6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col6.MinimumWidth = 15;

			DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
			col7.HeaderText = m_strOrderLot;
			col7.ReadOnly = true;
			col7.Name = js.bta(29294);
			col7.DataPropertyName = js.bta(29294);
			col7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col7.SortMode = DataGridViewColumnSortMode.NotSortable;
			col7.Width = 80;
			col7.MinimumWidth = 15;

			DataGridViewTextBoxColumn col8 = new DataGridViewTextBoxColumn();
			col8.HeaderText = m_strExCondition;
			col8.ReadOnly = true;
			col8.Name = js.bta(29253);
			col8.DataPropertyName = js.bta(29253);
			col8.SortMode = DataGridViewColumnSortMode.NotSortable;
			col8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col8.MinimumWidth = 15;

			DataGridViewTextBoxColumn col9 = new DataGridViewTextBoxColumn();
			col9.HeaderText = m_strSpecifiedRate;
			col9.ReadOnly = true;
			col9.Name = js.bta(29244);
			col9.DataPropertyName = js.bta(29244);
			col9.SortMode = DataGridViewColumnSortMode.NotSortable;
			col9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col9.Width = 80;
			col9.MinimumWidth = 15;

			DataGridViewTextBoxColumn col10 = new DataGridViewTextBoxColumn();
			col10.HeaderText = m_strPipSpread;
			col10.ReadOnly = true;
			col10.Name = js.bta(29433);
			col10.DataPropertyName = js.bta(29433);
			col10.SortMode = DataGridViewColumnSortMode.NotSortable;
			col10.Width = 80;
			col10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col10.MinimumWidth = 15;

			DataGridViewTextBoxColumn col11 = new DataGridViewTextBoxColumn();
			col11.HeaderText = m_strTrail;
			col11.ReadOnly = true;
			col11.Name = js.bta(30126);
			col11.DataPropertyName = js.bta(30126);
			col11.SortMode = DataGridViewColumnSortMode.NotSortable;
			col11.Width = 80;
			col11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col11.MinimumWidth = 15;

			DataGridViewTextBoxColumn cola = new DataGridViewTextBoxColumn();
			cola.HeaderText = m_strActivatePrice;
			cola.ReadOnly = true;
			cola.Name = js.bta(29792);
			cola.DataPropertyName = js.bta(29792);
			cola.SortMode = DataGridViewColumnSortMode.NotSortable;
			cola.Width = 80;
			cola.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			cola.MinimumWidth = 15;

			DataGridViewTextBoxColumn colb = new DataGridViewTextBoxColumn();
			colb.HeaderText = m_strExpiration;
			colb.ReadOnly = true;
			colb.Name = js.bta(29771);
			colb.DataPropertyName = js.bta(29771);
			colb.SortMode = DataGridViewColumnSortMode.NotSortable;
			colb.Width = 120;
			colb.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			colb.MinimumWidth = 15;

			DataGridViewTextBoxColumn col12 = new DataGridViewTextBoxColumn();
			col12.HeaderText = m_strTimeSpecifying;
			col12.ReadOnly = true;
			col12.Name = js.bta(29725);
			col12.DataPropertyName = js.bta(29725);
			col12.SortMode = DataGridViewColumnSortMode.NotSortable;
			col12.Width = 120;
			col12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col12.MinimumWidth = 15;

			DataGridViewTextBoxColumn col13 = new DataGridViewTextBoxColumn();
			col13.HeaderText = m_strRepeatInteval;
			col13.ReadOnly = true;
			col13.Name = js.bta(29925);
			col13.DataPropertyName = js.bta(29925);
			col13.SortMode = DataGridViewColumnSortMode.NotSortable;
			col13.Width = 100;
			col13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col13.MinimumWidth = 15;

			DataGridViewTextBoxColumn col14 = new DataGridViewTextBoxColumn();
			col14.HeaderText = m_strRepeatEndDate;
			col14.ReadOnly = true;
			col14.Name = js.bta(29899);
			col14.SortMode = DataGridViewColumnSortMode.NotSortable;
			col14.DataPropertyName = js.bta(29899);
			col14.Width = 100;
			col14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col14.MinimumWidth = 15;

			this.gvOrderChangingList.dataGridview.Columns.AddRange(new DataGridViewColumn[] {
            col0,
            col1,
            col2,
            col3,
            col4,
            col5,
            col6,
            col7,
            col8,
            col9,
            col10,
            col11,
            cola,
            colb,
            col12,
            col13,
            col14});
			this.gvOrderChangingList.dataGridview.IsCellMouseEnter = true;
			this.gvOrderChangingList.dataGridview.IsUserMultiSelect = false;
			this.gvOrderChangingList.dataGridview.MouseUp += new MouseEventHandler(dataGridview_MouseUp);
			this.gvOrderChangingList.dataGridview.MouseDown += new MouseEventHandler(dataGridview_MouseDown);
			this.gvOrderChangingList.dataGridview.Scroll += new ScrollEventHandler(dataGridview_Scroll);
			this.gvOrderChangingList.dataGridview.CellMouseEnter += new DataGridViewCellEventHandler(dataGridview_CellMouseEnter);
			this.gvOrderChangingList.imagebutton.Click += new System.EventHandler(this.btnImageButton_Click);
		}
		private void dataGridview_Scroll(object sender, ScrollEventArgs e)
		{
			if (_isRow)
			{
				((DataGridView)sender).ClearSelection();
                if (this.iRowIndexScroll >= 0)
                {
                    ((DataGridView)sender).Rows[((DataGridView)sender).RowCount - 1].Selected = true;
                }
				else
				{
                    ((DataGridView)sender).Rows[((DataGridView)sender).FirstDisplayedScrollingRowIndex].Selected=true;
				}
				gvOrderChangingList.dataGridview.Refresh();

			}
		}
		private void dataGridview_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Y > ((DataGridView)sender).ColumnHeadersHeight && e.Button == MouseButtons.Left && ((DataGridView)sender).RowCount > 0)
				_isRow = true;
		}

		private void dataGridview_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (_isRow)
			{
                this.iRowIndexScroll = e.RowIndex;
				if (e.RowIndex > -1)
				{
					((DataGridView)sender).ClearSelection();
					((DataGridView)sender).Rows[e.RowIndex].Selected = true;
				}

			}
        }

        private void dataGridview_MouseUp(object sender, MouseEventArgs e)
        {
            _isRow = false;
        }
		/// <summary>
		/// set the tooltip display
		/// </summary>
		/// <param name="enable"></param>
		public override void Tooltip(bool enable)
		{
			base.Tooltip(enable);
			if (enable)
			{
				toolTipHRSFX050004.Active = true;
			}
			else
			{
				toolTipHRSFX050004.Active = false;
			}

			dlg021001.Tooltip(enable);
		}

		/// <summary>
		/// get the object return by the dialog HRSFX0021001_Select
		/// </summary>
		/// <param name="isChange"></param>
		/// <param name="displayCnt"></param>
		/// <param name="sender"></param>
		/// <param name="_isCheck"></param>
		private void PassData(bool isChange, int displayCnt, StringCollection sender, bool _isCheck)
		{

			this.SaveSetting();
			if (isChange)
			{
				this.displayColumn = displayCnt;
				this.collection = sender;
				if (this.collection != null)
				{
                    for (int i = 0; i < this.gvOrderChangingList.dataGridview.Columns.Count; i++)
                    {
						if (this.gvOrderChangingList.dataGridview.Columns[collection[i]] != null)
						{
							if (i < this.displayColumn)
							{
								this.gvOrderChangingList.dataGridview.Columns[collection[i]].Visible = true;
								this.gvOrderChangingList.dataGridview.Columns[collection[i]].DisplayIndex = i;
							}
							else
							{
								this.gvOrderChangingList.dataGridview.Columns[collection[i]].Visible = false;
							}
						}
					}
				}
			}

            this.iCheck = _isCheck;
            this.strLoadTime = String.Empty;
		}

		/// <summary>
		/// setup the language for controls in this forms
		/// </summary>
		protected override void setupControlsEN()
		{
			this.Text = rm.GetString(js.bta(28231), _culInfo);
			lblCurrencyPair.Text = rm.GetString(js.bta(28191), _culInfo);
			lblOrderID.Text = rm.GetString(js.bta(24967), _culInfo);
			lblCurrentInfomation.Text = rm.GetString(js.bta(24975), _culInfo);
			btnClose.Text = rm.GetString(js.bta(24699), _culInfo);

			m_strChangingDateTime = rm.GetString(js.bta(25744), _culInfo);
			m_strOrderMethod = rm.GetString(js.bta(39800), _culInfo);
			m_strSellBy = rm.GetString(js.bta(39769), _culInfo);
			m_strOrderType = rm.GetString(js.bta(39728), _culInfo);
			m_strCrossOrder = rm.GetString(js.bta(39922), _culInfo);
			m_strOrderLot = rm.GetString(js.bta(40946), _culInfo);
			m_strExCondition = rm.GetString(js.bta(40850), _culInfo);
			m_strSpecifiedRate = rm.GetString(js.bta(40837), _culInfo);
			m_strTrail = rm.GetString(js.bta(40552), _culInfo);
			m_strActivatePrice = rm.GetString(js.bta(40558), _culInfo);
			m_strActivateDateTime = rm.GetString(js.bta(37309), _culInfo);
			m_strExpiration = rm.GetString(js.bta(37279), _culInfo);
			m_strTimeSpecifying = rm.GetString(js.bta(36983), _culInfo);
			m_strPipSpread = rm.GetString(js.bta(38148), _culInfo);
			m_strRepeatInteval = rm.GetString(js.bta(38369), _culInfo);
			m_strRepeatEndDate = rm.GetString(js.bta(38363), _culInfo);
			gvOrderChangingList.dataGridview.EnableHeadersVisualStyles = false;

			BackColor = ThemeStore.GetInstance().WindowBackColor;

			lblCurrencyPair.ForeColor = ThemeStore.GetInstance().TextColor;
			lblCurrentInfomation.ForeColor = ThemeStore.GetInstance().TextColor;
			lblDate.ForeColor = ThemeStore.GetInstance().TextColor;
			lblID.ForeColor = ThemeStore.GetInstance().TextColor;
			lblOrderID.ForeColor = ThemeStore.GetInstance().TextColor;
			lblValueOfCurrencyPair.ForeColor = ThemeStore.GetInstance().TextColor;
			gvOrderChangingList.ApplyTheme(_theme);



		}
		private DataGridViewCellStyle CreateSpecialCellStyles(DataGridViewContentAlignment alignment, Color backColor,Font font, Color foreColor)
		{
			DataGridViewCellStyle style = new DataGridViewCellStyle();
			style.BackColor = backColor;
			style.Font = font;
			style.ForeColor = foreColor;
			style.WrapMode = DataGridViewTriState.False;
			return style;
		}
		/// <summary>
		/// return a datatable that contains all the result
		/// </summary>
		/// <param name="orderservice">OrderSearchDetailService object</param>
		/// <returns>result datatable </returns>
		public DataTable GetTable(OrderSearchDetailService orderservice)
		{
			DataTable table = new DataTable();
			table.Columns.Add(js.bta(38130), typeof(string));
			table.Columns.Add(js.bta(38102), typeof(string));
			table.Columns.Add(js.bta(34865), typeof(Bitmap));
			table.Columns.Add(js.bta(35957), typeof(string));

			table.Columns.Add(js.bta(35948), typeof(string));

			table.Columns.Add(js.bta(35914), typeof(string));
			table.Columns.Add(js.bta(35873), typeof(string));
			table.Columns.Add(js.bta(35864), typeof(string));
			table.Columns.Add(js.bta(33564), typeof(string));
			table.Columns.Add(js.bta(33779), typeof(string));

			table.Columns.Add(js.bta(48069), typeof(string));

			table.Columns.Add(js.bta(47772), typeof(string));
			table.Columns.Add(js.bta(47476), typeof(string));
			table.Columns.Add(js.bta(47454), typeof(string));
			table.Columns.Add(js.bta(47416), typeof(string));
			table.Columns.Add(js.bta(47568), typeof(string));
			table.Columns.Add(js.bta(47526), typeof(string));
			table.Columns.Add(js.bta(47513), typeof(string));
			table.Columns.Add(js.bta(47191), typeof(string));


			if (orderservice != null)
			{
				if (orderservice.OrderSearchDtos != null)
				{
					if (orderservice.OrderSearchDtos.Count > 0)
					{
						for (int i = 0; i < orderservice.OrderSearchDtos.Count; i++)
						{

							DataRow row = table.NewRow();
							try
							{
								string[] iDateTemp = orderservice.OrderSearchDtos[i].CorrectionCompleteDateTime.Split('.');
								row[js.bta(38130)] = DateTexts.FormatDateTime(orderservice.OrderSearchDtos[i].CorrectionCompleteDateTime, js.bta(47160));
							}
							catch { }
							row[js.bta(38102)] = orderservice.OrderSearchDtos[i].OrderSubId;
							if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_1_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(47344), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_2_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(45324), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_3_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(45173), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_4_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(45167), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_5_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(45126), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_6_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(45116), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_7_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(45304), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_8_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(45203), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderSubId.Equals(ORDER_METHOD_9_VALUE))
							{
								row[js.bta(38102)] = rm.GetString(js.bta(45192), _culInfo);
							}
							row[js.bta(35957)] = orderservice.OrderSearchDtos[i].OrderDiv;
							if (orderservice.OrderSearchDtos[i].OrderDiv.Equals(ORDER_TYPE_1_VALUE))
							{
								row[js.bta(35957)] = rm.GetString(js.bta(47095), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderDiv.Equals(ORDER_TYPE_2_VALUE))
							{
								row[js.bta(35957)] = rm.GetString(js.bta(47075), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderDiv.Equals(ORDER_TYPE_3_VALUE))
							{
								row[js.bta(35957)] = rm.GetString(js.bta(47087), _culInfo);
							}

							if (orderservice.OrderSearchDtos[i].Straddle == CROSS_ORDER_1_VALUE)
							{
								row[js.bta(35948)]=rm.GetString(js.bta(47067), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].Straddle == CROSS_ORDER_2_VALUE)
							{
								row[js.bta(35948)]=rm.GetString(js.bta(47048), _culInfo);
							}

							row[js.bta(35864)] = orderservice.OrderSearchDtos[i].OrderAmount;
							if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_1_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(47029), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_2_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(47019), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_3_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(46977), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_4_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(46711), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_5_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(46672), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_6_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(46654), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_7_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(43893), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_8_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(43412), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_9_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(41009), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_10_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(40998), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_11_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(40968), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_12_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(41197), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_13_VALUE)
							{
								row[js.bta(33564)] = rm.GetString(js.bta(41167), _culInfo);
							}
							if (orderservice.OrderSearchDtos[i].TriggerPrice != null && orderservice.OrderSearchDtos[i].TriggerPrice != string.Empty)
							{
								row[js.bta(33779)] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(orderservice.OrderSearchDtos[i].TriggerPrice,lblValueOfCurrencyPair.Text));
							}
							else if (orderservice.OrderSearchDtos[i].OrderPrice != null && orderservice.OrderSearchDtos[i].OrderPrice != string.Empty)
							{
								row[js.bta(33779)] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(orderservice.OrderSearchDtos[i].OrderPrice, lblValueOfCurrencyPair.Text));

							}

							if (!String.IsNullOrEmpty(orderservice.OrderSearchDtos[i].PipSpread))
							{
								row[js.bta(48069)] = CommonUtility.FormatLongValue(orderservice.OrderSearchDtos[i].PipSpread) ;
							}
							else
							{
								row[js.bta(48069)] = string.Empty;
							}

							row[js.bta(47772)] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(orderservice.OrderSearchDtos[i].AdjPrice,lblValueOfCurrencyPair.Text));
							if (orderservice.OrderSearchDtos[i].OrderExpireType == EXPIRATION_1_VALUE)
							{
								row[js.bta(47416)] = rm.GetString(js.bta(42519), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderExpireType == EXPIRATION_2_VALUE)
							{
								row[js.bta(47416)] = rm.GetString(js.bta(42732), _culInfo);
							}
							else if (orderservice.OrderSearchDtos[i].OrderExpireType == EXPIRATION_3_VALUE)
							{
								if (orderservice.OrderSearchDtos[i].OrderExpireDate != null && orderservice.OrderSearchDtos[i].OrderExpireDate != string.Empty
									&& orderservice.OrderSearchDtos[i].OrderExpireTime != null && orderservice.OrderSearchDtos[i].OrderExpireTime != string.Empty)
								{
									var expDate = orderservice.OrderSearchDtos[i].OrderExpireDate + js.bta(42699) + orderservice.OrderSearchDtos[i].OrderExpireTime;
									row[js.bta(47416)] = DateTexts.Format(expDate, 0, js.bta(42662));

								}
							}
							else if (orderservice.OrderSearchDtos[i].OrderExpireType == EXPIRATION_4_VALUE)
							{
								if (orderservice.OrderSearchDtos[i].OrderExpireDate != null & orderservice.OrderSearchDtos[i].OrderExpireDate != string.Empty)
								{
									row[js.bta(47416)] = DateTexts.Format(orderservice.OrderSearchDtos[i].OrderExpireDate, 2, js.bta(42356));
								}
							}

							//FormExecutionCondition of change order use same TimeSpecifying of New order
							if (orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_5_VALUE
								|| orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_6_VALUE
								|| orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_7_VALUE
								|| orderservice.OrderSearchDtos[i].OrderType == EXECUTION_CONDITION_8_VALUE)
							{
								try
								{
									if (!string.IsNullOrEmpty(orderservice.OrderSearchDtos[i].OrderExpireDate) && !string.IsNullOrEmpty(orderservice.OrderSearchDtos[i].OrderExpireTime))
									{
										var expDate = orderservice.OrderSearchDtos[i].OrderExpireDate + js.bta(42699) + orderservice.OrderSearchDtos[i].OrderExpireTime;
										row[js.bta(47568)] = DateTexts.Format(expDate, 0, js.bta(42662));
									}
								}
								catch (Exception e)
								{
									CommonUtility.WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
									CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, js.bta(42282), this);
								}

							}
							row[js.bta(47526)] = orderservice.OrderSearchDtos[i].BuySellType;
							if (orderservice.OrderSearchDtos[i].BuySellType == js.bta(42266))
							{
								row[js.bta(34865)] = ColorSetting.getBuyImage();
							}
							if (orderservice.OrderSearchDtos[i].BuySellType == js.bta(42247))
							{
								row[js.bta(34865)] = ColorSetting.getSellImage();
							}
							if (!String.IsNullOrEmpty(orderservice.OrderSearchDtos[i].CloseSeq))
							{
								row[js.bta(35914)] = CommonUtility.GetSettlementOrderText(orderservice.OrderSearchDtos[i].CloseSeq, rm);
							}

							if (orderservice.OrderSearchDtos[i].CloseOption.Equals("2"))
							{
								row[js.bta(35873)] = rm.GetString(js.bta(42495), _culInfo);
							}

							if (!String.IsNullOrEmpty(orderservice.OrderSearchDtos[i].ActivatePrice))
							{
								row[js.bta(47476)] = CommonUtility.FormatLongValue(CommonUtility.FormatTextBySymbol(orderservice.OrderSearchDtos[i].ActivatePrice, lblValueOfCurrencyPair.Text));
							}
							else
							{
								row[js.bta(47476)] = string.Empty;
							}

							if (!String.IsNullOrEmpty(orderservice.OrderSearchDtos[i].ActivateDateTime))
							{
								string[] iDateTemp = orderservice.OrderSearchDtos[i].ActivateDateTime.Split('.');
								row[js.bta(47454)] = DateTexts.FormatDateTime(orderservice.OrderSearchDtos[i].ActivateDateTime, js.bta(47160));
							}
							else
							{
								row[js.bta(47454)] = string.Empty;
							}

							//repeat order
							try
							{
								if (orderservice.OrderSearchDtos[i].RepeatInteval == js.bta(42266))
								{
									row[js.bta(47513)] = rm.GetString(js.bta(42111), _culInfo);
									row[js.bta(47191)] = DateTexts.FormatDateTime(orderservice.OrderSearchDtos[i].RepeatEndDate, js.bta(42356));
								}
								else
								{
									row[js.bta(47513)] = string.Empty;
									row[js.bta(47191)] = string.Empty;
								}
							}
							catch { }

							table.Rows.Add(row);
						}
						for (int a = 0; a < CurencyPairs.Instance().Master.Count; a++)
						{
							if (orderservice.OrderSearchDtos[0].SymbolCode == CurencyPairs.Instance().Master[a].SymbolCode)
							{
								this.lblValueOfCurrencyPair.Text = CurencyPairs.Instance().Master[a].SymbolText;
							}
						}

					}
				}
			}
			return table;
		}

		#endregion private method

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelMain = new System.Windows.Forms.Panel();
			this.gvOrderChangingList = new GridviewCustom(true, false);
			this.lblCurrentInfomation = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblID = new System.Windows.Forms.Label();
			this.lblOrderID = new System.Windows.Forms.Label();
			this.lblValueOfCurrencyPair = new System.Windows.Forms.Label();
			this.lblCurrencyPair = new System.Windows.Forms.Label();
			this.toolTipHRSFX050004 = new System.Windows.Forms.ToolTip(this.components);
			this.btnClose = new PCButton();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			//
			// panelMain
			//
			this.panelMain.Controls.Add(this.gvOrderChangingList);
			this.panelMain.Controls.Add(this.lblCurrentInfomation);
			this.panelMain.Controls.Add(this.lblDate);
			this.panelMain.Controls.Add(this.lblID);
			this.panelMain.Controls.Add(this.lblOrderID);
			this.panelMain.Controls.Add(this.lblValueOfCurrencyPair);
			this.panelMain.Controls.Add(this.lblCurrencyPair);
			this.panelMain.Location = new System.Drawing.Point(-1, 1);
			this.panelMain.Name = js.bta(55066);
			this.panelMain.Size = new System.Drawing.Size(829, 196);
			this.panelMain.TabIndex = 0;
			//
			// gvOrderChangingList
			//
			this.gvOrderChangingList.Location = new System.Drawing.Point(3, 51);
			this.gvOrderChangingList.Name = js.bta(55285);
			this.gvOrderChangingList.PreventUpdate = false;
			this.gvOrderChangingList.Size = new System.Drawing.Size(822, 142);
			this.gvOrderChangingList.SortFlag = 1;
			this.gvOrderChangingList.TabIndex = 6;
			//
			// lblCurrentInfomation
			//
			this.lblCurrentInfomation.AutoSize = true;
			this.lblCurrentInfomation.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblCurrentInfomation.Location = new System.Drawing.Point(120, 24);
			this.lblCurrentInfomation.Name = js.bta(55233);
			this.lblCurrentInfomation.Size = new System.Drawing.Size(0, 12);
			this.lblCurrentInfomation.TabIndex = 5;
			//
			// lblDate
			//
			this.lblDate.AutoSize = true;
			this.lblDate.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblDate.Location = new System.Drawing.Point(12, 24);
			this.lblDate.Name = js.bta(55188);
			this.lblDate.Size = new System.Drawing.Size(0, 12);
			this.lblDate.TabIndex = 4;
			//
			// lblID
			//
			this.lblID.AutoSize = true;
			this.lblID.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblID.Location = new System.Drawing.Point(175, 7);
			this.lblID.Name = js.bta(55196);
			this.lblID.Size = new System.Drawing.Size(0, 12);
			this.lblID.TabIndex = 3;
			//
			// lblOrderID
			//
			this.lblOrderID.AutoSize = true;
			this.lblOrderID.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblOrderID.Location = new System.Drawing.Point(121, 7);
			this.lblOrderID.Name = js.bta(52135);
			this.lblOrderID.Size = new System.Drawing.Size(0, 12);
			this.lblOrderID.TabIndex = 2;
			//
			// lblValueOfCurrencyPair
			//
			this.lblValueOfCurrencyPair.AutoSize = true;
			this.lblValueOfCurrencyPair.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblValueOfCurrencyPair.Location = new System.Drawing.Point(65, 7);
			this.lblValueOfCurrencyPair.Name = js.bta(52114);
			this.lblValueOfCurrencyPair.Size = new System.Drawing.Size(0, 12);
			this.lblValueOfCurrencyPair.TabIndex = 1;
			//
			// lblCurrencyPair
			//
			this.lblCurrencyPair.AutoSize = true;
			this.lblCurrencyPair.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblCurrencyPair.Location = new System.Drawing.Point(12, 7);
			this.lblCurrencyPair.Name = js.bta(51814);
			this.lblCurrencyPair.Size = new System.Drawing.Size(0, 12);
			this.lblCurrencyPair.TabIndex = 0;
			//
			// btnClose
			//
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(385, 198);
			this.btnClose.Name = js.bta(51798);
			this.btnClose.ReadOnly = false;
			this.btnClose.Size = new System.Drawing.Size(75, 21);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = js.bta(51807);
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			//
			// HRSFX050004
			//
			this.AcceptButton = this.btnClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(827, 223);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.panelMain);
			this.DeattachedLocation = new System.Drawing.Point(-5, 15);
			this.Name = js.bta(52391);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.Load += new System.EventHandler(this.HRSFX050004_Load);
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

	}

}
