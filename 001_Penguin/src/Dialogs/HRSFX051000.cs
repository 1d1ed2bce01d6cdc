/*
 * Shows a dialog where the user picks a day on a calendar, or year and month ranges in combo
 * boxes, and asks the server for report download links. On construction an AsyncWorker runs
 * executeReportService for the calendar's month, and CompletedLD marks the returned report days on
 * the calendar; clicking the calendar image asks again. Picking a day, or pressing either display
 * button, sets strButton and strFileName and starts a new worker. That worker runs
 * executeOneTimeService, whose branch strButton selects, and CompletedOneTimeLD then opens
 * HRSFX007001 with the returned one-time URL or shows the error. Work and completion handlers
 * share results only through fields, and bIsClick stops a second one-time request from starting
 * before the first completes.
 */
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using PenguinHttpRequest = Penguin.Core.HTTP.PIXAPI;
using HTTPResultObject = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Dialog derived from MasterDialog; the inherited _culInfo and _theme choose the resource
    /// culture and the label colours.
    /// </summary>
    public class HRSFX051000 : MasterDialog
    {
		private const string FORM_TITLE = "FormTitle";

		private const string BUTTON_DISPLAY_TRADE_REPORT = "btnDisplayTradeReport_Text";

		private const string BUTTON_DISPLAY_PROFIT_LOSS_STATEMENT = "btnDisplayProfitLossStatement_Text";

		private const string BUTTON_CLOSE = "btnClose_Text";

		private const string LABEL_DISPLAYPROFIT = "Label_DisplayProfitLossStatement";

		private const string LABEL_TRADE_BALANCE_REPORT = "Label_TradeBalanceReport";

		private const string YEAR = "Year";

		private const string MONTH = "Month";

		private const string SPLIT_DATE = "SplitDate";

		private const string DISPLAY_TRADEREPORT = "0";

		private const string DISPLAY_PROFIT_LOSS = "1";

		private const string DISPLAY_TRADE_URL = "2";

		private const string DURATION_ONEYEAR = "Duration_OneYear";

		private const string DURATION_FROMTO = "Duration_FromTo";

		private const string DURATION_TITLE = "Duration_Title";

		/// <summary>
		/// Result code of the last one-time URL request, where "000000AA" means a URL came back;
		/// executeOneTimeService writes it and CompletedOneTimeLD reads it.
		/// </summary>
		private string strResultOneTime;

		/// <summary>
		/// URL parsed from a successful one-time reply; a failed request leaves it unchanged, so it
		/// is read only when strResultOneTime is "000000AA".
		/// </summary>
		private string strOneTimeURL;

		/// <summary>
		/// Selects the executeOneTimeService branch: "btnDisplayTradeReport" for a calendar day,
		/// "0" for the balance report button, "1" for the profit/loss button; any other value sends
		/// no request.
		/// </summary>
		private string strButton;

		/// <summary>
		/// Result code of the last report-days request; it stays empty until the first request
		/// finishes, and CompletedLD branches on it.
		/// </summary>
		private string strResult;

		/// <summary>
		/// Text that CompletedLD shows when strResult is not the success code.
		/// </summary>
		private string strMessage;

		/// <summary>
		/// Text that CompletedOneTimeLD shows when strResultOneTime is not "000000AA".
		/// </summary>
		private string strMessageOneTime;

		/// <summary>
		/// These four profit/loss fields and the two trade balance fields hold the combo selections
		/// as text such as "2012" or "08"; the SelectedIndexChanged handlers fill them, and
		/// executeOneTimeService reads them instead of the controls.
		/// </summary>
		private string strProfitLossStatement_BenginYear;

		private string strProfitLossStatement_BenginMonth;

		private string strProfitLossStatement_EndYear;

		private string strProfitLossStatement_EndMonth;

		private string strTradeBalanceYear;

		private string strTradeBalanceMonth;

		private HRSFX007000 frm_file;

		private HRSFX007000 frm_DisplayProfitLossStatement;

		private HRSFX007000 frm_DisplayTradeReport;

		/// <summary>
		/// Holds whichever worker was started last, for report days or for a one-time URL; each new
		/// request replaces it, and pimMonthCalendar1_MouseClick checks its IsBusy.
		/// </summary>
		private AsyncWorker mWorker;

		private ToolTip HRSFX051000_ToolTip;

		/// <summary>
		/// yyyyMMdd strings from the last successful report-days reply; only a success replaces
		/// them, so a failed request keeps the earlier list.
		/// </summary>
		private List<string> ReportDays;

		private const string business_report = "business_report_";

		private const string bs_report = "bs_report_";

		private const string trade_report = "trade_report_";

		/// <summary>
		/// Name passed to HRSFX007001, built from a prefix and the chosen date before each one-time
		/// request, for example "trade_report_20120831" or "bs_report_201208".
		/// </summary>
		private string strFileName;

		/// <summary>
		/// True while no one-time request is pending. Each trigger clears it and CompletedOneTimeLD
		/// sets it back after showing the result; the profit/loss handler also sets it back when it
		/// rejects a range.
		/// </summary>
		public bool bIsClick;

		private IContainer components;

		private CustomGroupBox grpContentForm;

		private Label lblTradeBalance;

		private ComboBox cboTradeBalanceYear;

		private ComboBox cboTradeBalanceMonth;

		private Label lblTradeBalanceMonth;

		private Label lblTradeBalanceYear;

		private PCButton btnDisplayTradeReport;

		private Label lblProfitLossStatement;

		private ComboBox boProfitLossStatement_EndMonth;

		private Label label4;

		private Label label5;

		private ComboBox cboProfitLossStatement_EndYear;

		private ComboBox cboProfitLossStatement_BenginMonth;

		private Label label2;

		private Label label3;

		private ComboBox cboProfitLossStatement_BenginYear;

		private PCButton btnDisplayProfitLossStatement;

		private PCButton btnClose;

		private UsrMonthCalendar pimMonthCalendar1;

		public HRSFX051000()
		{
			// Every string starts empty, so the comparisons and Length reads in the handlers never
			// meet null before the first request.
			this.strResultOneTime = string.Empty;
			this.strOneTimeURL = string.Empty;
			this.strButton = string.Empty;
			this.strResult = string.Empty;
			this.strMessage = string.Empty;
			this.strMessageOneTime = string.Empty;
			this.strProfitLossStatement_BenginYear = string.Empty;
			this.strProfitLossStatement_BenginMonth = string.Empty;
			this.strProfitLossStatement_EndYear = string.Empty;
			this.strProfitLossStatement_EndMonth = string.Empty;
			this.strTradeBalanceYear = string.Empty;
			this.strTradeBalanceMonth = string.Empty;
			this.ReportDays = new List<string>();
			this.strFileName = string.Empty;
			this.bIsClick = true;
			// InitializeComponent must run first: it creates the controls and wires the combo
			// handlers that InitDateComboBox then triggers by setting SelectedIndex.
			this.InitializeComponent();
			this.HRSFX051000_ToolTip = new ToolTip();
			// InitCalendar sets SelectedDay before the worker below reads it to build the report
			// month.
			this.InitCalendar();
			this.InitDateComboBox();
			this.setupControlsEN();
			this.InitButton();
			// DateChanged is hooked only after InitCalendar has set SelectedDay, so that first
			// assignment cannot start a trade report request.
			this.pimMonthCalendar1.DateChanged += new EventHandler(this.pimMonthCalendar1_DateChanged);
			// First report-days request, for the current month: RunLD is the work handler and
			// CompletedLD the completion handler.
			this.mWorker = new AsyncWorker(new AsyncWorker.WorkHandler(this.RunLD), new AsyncWorker.CompletedHandler(this.CompletedLD));
			this.mWorker.Start();
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.HRSFX051000_Load);
		}

		private void HRSFX051000_Load(object sender, EventArgs e)
		{
			HRSFX002000.MakeValidFormLocation(this);
		}

		/// <summary>
		/// Work handler for report days; its results reach CompletedLD through strResult,
		/// strMessage and ReportDays.
		/// </summary>
		public void RunLD()
		{
			this.executeReportService();
		}

		/// <summary>
		/// Work handler for one-time URLs; its results reach CompletedOneTimeLD through
		/// strResultOneTime, strOneTimeURL and strMessageOneTime.
		/// </summary>
		public void RunOneTimeLD()
		{
			this.executeOneTimeService();
		}

		/// <summary>
		/// Runs after executeReportService. "00000000" marks the days; "00000005" shows strMessage
		/// in an error dialog; any other non-empty code shows it under the MessageSE caption with
		/// code "00000002". In every case IsRequest is cleared and ShowHideImage(true) is called,
		/// so pimMonthCalendar1_MouseClick can request again.
		/// </summary>
		public void CompletedLD()
		{
			// The calendar days are marked only for the code on which executeReportService took the
			// report days. An empty code shows no message.
			if (this.strResult == "00000000")
			{
				try
				{
					this.CreatePFD();
				}
				catch (Exception ex)
				{
					// Any exception from CreatePFD is logged with its stack trace and reported as
					// error code "00000002".
					CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
					CommonUtility.ShowErrorCodeMessage(this._culInfo, base.Name, "00000002", this);
				}
			}
			else if (this.strResult.Equals("00000005"))
			{
				CommonUtility.ShowErrorDialog(this._culInfo, this.strMessage, this);
			}
			else if (!string.IsNullOrEmpty(this.strResult))
			{
				CommonUtility.ShowMessage(new ResourceManager(typeof(CMMSG)).GetString("MessageSE", this._culInfo), "00000002", this.strMessage, this);
			}
			this.pimMonthCalendar1.IsRequest = false;
			this.pimMonthCalendar1.ShowHideImage(true);
		}

		/// <summary>
		/// Runs after executeOneTimeService and returns at once if the dialog was disposed in the
		/// meantime. "000000AA" opens HRSFX007001 modally with the title, strFileName and
		/// strOneTimeURL; "00000004" shows strMessageOneTime in an error dialog; any other code
		/// shows it under the MessageNE caption with code "00000001".
		/// </summary>
		public void CompletedOneTimeLD()
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (this.strResultOneTime == "000000AA")
			{
				HRSFX007001 frmDownload = new HRSFX007001(this.Text, this.strFileName, this.strOneTimeURL)
				{
					StartPosition = FormStartPosition.CenterParent
				};
				HRSFX002000.MakeValidFormLocation(frmDownload);
				frmDownload.ShowDialog(this);
			}
			else if (this.strResultOneTime.Equals("00000004"))
			{
				CommonUtility.ShowErrorDialog(this._culInfo, this.strMessageOneTime, this);
			}
			else
			{
				CommonUtility.ShowMessage(new ResourceManager(typeof(CMMSG)).GetString("MessageNE", this._culInfo), "00000001", this.strMessageOneTime, this);
			}
			// Reached only after ShowDialog returns, so the next request can start only once any
			// result dialog has closed.
			this.bIsClick = true;
		}

		/// <summary>
		/// Asks the business report service which days of the calendar's month have reports;
		/// ReportDate is the year plus a zero-padded month, for example "2012/08". On "00000000"
		/// the reply is parsed and ReportDays replaced. Code "98000001" takes its text from
		/// GetHttpErrorMessage; every other code, success included, copies sMessage.
		/// </summary>
		private void executeReportService()
		{
			BusinessReportService businessReportService = new BusinessReportService();
			businessReportService.SessionId = PDBase.Instance().SessionId;
			businessReportService.ReportDate = string.Format("{0}/{1:00}", this.pimMonthCalendar1.SelectedDay.Year, this.pimMonthCalendar1.SelectedDay.Month);
			HTTPResultObject hTTPResultObject = new PenguinHttpRequest().WebMethod(businessReportService.ToJson(true), ServiceUrls.BaseUrl + ServiceUrls.BusinessReportPath);
			if (hTTPResultObject.sCode == "00000000")
			{
				businessReportService.ParseJson(hTTPResultObject.sRespJson);
				if (businessReportService != null)
				{
					this.ReportDays = businessReportService.ReportDays;
				}
			}
			this.strResult = hTTPResultObject.sCode;
			if (this.strResult != "98000001")
			{
				this.strMessage = hTTPResultObject.sMessage;
				return;
			}
			this.strMessage = CommonFunction.GetHttpErrorMessage(hTTPResultObject);
		}

		/// <summary>
		/// Requests a one-time download URL from one of three endpoints, chosen by strButton. Each
		/// branch stores sCode. On "000000AA" it parses the reply and takes OneTimeURL, on
		/// "00000085" the text comes from GetHttpErrorMessage, and otherwise from sMessage.
		/// </summary>
		private void executeOneTimeService()
		{
			PenguinHttpRequest penguinHttpRequest = new PenguinHttpRequest();
			if (this.strButton == "btnDisplayTradeReport")
			{
				string url = ServiceUrls.BaseUrl + ServiceUrls.TradeReportUrlPath;
				OneTimeUrlTradeReport oneTimeUrlTradeReport = new OneTimeUrlTradeReport();
				oneTimeUrlTradeReport.SessionId = PDBase.Instance().SessionId;
				// The day comes from SelectedDayObj, the same value pimMonthCalendar1_DateChanged
				// used for the file name.
				oneTimeUrlTradeReport.Date = DateTexts.FormatDay(this.pimMonthCalendar1.SelectedDayObj.Day);
				string data = oneTimeUrlTradeReport.ToJson(false);
				HTTPResultObject hTTPResultObject = penguinHttpRequest.WebMethod(data, url);
				this.strResultOneTime = hTTPResultObject.sCode;
				if (this.strResultOneTime == "000000AA")
				{
					oneTimeUrlTradeReport.ParseJson(hTTPResultObject.sRespJson);
					if (oneTimeUrlTradeReport != null)
					{
						this.strOneTimeURL = oneTimeUrlTradeReport.OneTimeURL;
					}
				}
				else if (this.strResultOneTime != "00000085")
				{
					this.strMessageOneTime = hTTPResultObject.sMessage;
				}
				else
				{
					this.strMessageOneTime = CommonFunction.GetHttpErrorMessage(hTTPResultObject);
				}
			}
			else if (this.strButton == "0")
			{
				string url2 = ServiceUrls.BaseUrl + ServiceUrls.BalanceReportUrlPath;
				OneTimeUrlBSReport oneTimeUrlBSReport = new OneTimeUrlBSReport();
				oneTimeUrlBSReport.SessionId = PDBase.Instance().SessionId;
				// Month becomes the year, a slash and the combo text, for example "2012/08",
				// because the month combos already hold two-digit text.
				if (this.strTradeBalanceMonth.Length == 1)
				{
					oneTimeUrlBSReport.Month = this.strTradeBalanceYear + "/" + this.strTradeBalanceMonth;
				}
				else
				{
					oneTimeUrlBSReport.Month = this.strTradeBalanceYear + "/" + this.strTradeBalanceMonth;
				}
				string data2 = oneTimeUrlBSReport.ToJson(true);
				HTTPResultObject hTTPResultObject2 = penguinHttpRequest.WebMethod(data2, url2);
				this.strResultOneTime = hTTPResultObject2.sCode;
				if (this.strResultOneTime == "000000AA")
				{
					oneTimeUrlBSReport.ParseJson(hTTPResultObject2.sRespJson);
					if (oneTimeUrlBSReport != null)
					{
						this.strOneTimeURL = oneTimeUrlBSReport.OneTimeURL;
					}
				}
				else if (this.strResultOneTime != "00000085")
				{
					this.strMessageOneTime = hTTPResultObject2.sMessage;
				}
				else
				{
					this.strMessageOneTime = CommonFunction.GetHttpErrorMessage(hTTPResultObject2);
				}
			}
			else if (this.strButton == "1")
			{
				string url3 = ServiceUrls.BaseUrl + ServiceUrls.ProfitLossReportUrlPath;
				OneTimeUrlPLReport oneTimeUrlPLReport = new OneTimeUrlPLReport();
				oneTimeUrlPLReport.SessionId = PDBase.Instance().SessionId;
				// From and To are built the same way, for example "2011/01" and "2011/12".
				if (this.strProfitLossStatement_BenginMonth.Length == 1)
				{
					oneTimeUrlPLReport.From = this.strProfitLossStatement_BenginYear + "/" + this.strProfitLossStatement_BenginMonth;
				}
				else
				{
					oneTimeUrlPLReport.From = this.strProfitLossStatement_BenginYear + "/" + this.strProfitLossStatement_BenginMonth;
				}
				if (this.strProfitLossStatement_EndMonth.Length == 1)
				{
					oneTimeUrlPLReport.To = this.strProfitLossStatement_EndYear + "/" + this.strProfitLossStatement_EndMonth;
				}
				else
				{
					oneTimeUrlPLReport.To = this.strProfitLossStatement_EndYear + "/" + this.strProfitLossStatement_EndMonth;
				}
				string data3 = oneTimeUrlPLReport.ToJson(true);
				HTTPResultObject hTTPResultObject3 = penguinHttpRequest.WebMethod(data3, url3);
				this.strResultOneTime = hTTPResultObject3.sCode;
				if (this.strResultOneTime == "000000AA")
				{
					oneTimeUrlPLReport.ParseJson(hTTPResultObject3.sRespJson);
					if (oneTimeUrlPLReport != null)
					{
						this.strOneTimeURL = oneTimeUrlPLReport.OneTimeURL;
					}
				}
				else if (this.strResultOneTime != "00000085")
				{
					this.strMessageOneTime = hTTPResultObject3.sMessage;
				}
				else
				{
					this.strMessageOneTime = CommonFunction.GetHttpErrorMessage(hTTPResultObject3);
				}
			}
		}

		/// <summary>
		/// Limits the calendar to the span from January 2008 to now. MinDate first moves to the
		/// same day in 2008 and then back to January: on 2012-08-31 it becomes 2008-08-31, then
		/// 2008-01-31. AddMonths keeps or clamps the day, so MinDate falls in January 2008 but not
		/// always on the 1st.
		/// </summary>
		private void InitCalendar()
		{
			this.pimMonthCalendar1.ApplyLanguage(this._culInfo);
			this.pimMonthCalendar1.MaxDate = DateTime.Now;
			this.pimMonthCalendar1.MinDate = DateTime.Now.AddYears(2008 - DateTime.Now.Year);
			this.pimMonthCalendar1.MinDate = this.pimMonthCalendar1.MinDate.AddMonths(-(DateTime.Now.Month - 1));
			this.pimMonthCalendar1.SelectedDay = DateTime.Now;
			// No days are marked until CompletedLD fills them from ReportDays.
			this.pimMonthCalendar1.ListDateShowPdfFile = new List<DateTime>();
		}

		/// <summary>
		/// Parses each ReportDays entry, for example "20120831", into a DateTime and hands the
		/// whole list to the calendar in one assignment after the loop, so an entry that fails to
		/// parse leaves the earlier marks in place.
		/// </summary>
		private void CreatePFD()
		{
			List<DateTime> list = new List<DateTime>();
			for (int i = 0; i < this.ReportDays.Count; i++)
			{
				list.Add(DateTexts.ParseExact(this.ReportDays[i], "yyyyMMdd"));
			}
			this.pimMonthCalendar1.ListDateShowPdfFile = list;
		}

		/// <summary>
		/// Applies the theme: theme 0 gives white label text, any other theme black. Border and
		/// back colours come from AppSettings, and the title comes from resources.
		/// </summary>
		protected override void setupControlsEN()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX051000));
			this.grpContentForm.BorderColor = AppSettings.Instance().GroupBoxBorderColor;
			this.BackColor = AppSettings.Instance().FormBackColor;
			if (this._theme == 0)
			{
				this.lblProfitLossStatement.ForeColor = System.Drawing.Color.White;
				this.lblTradeBalance.ForeColor = System.Drawing.Color.White;
				this.lblTradeBalanceMonth.ForeColor = System.Drawing.Color.White;
				this.lblTradeBalanceYear.ForeColor = System.Drawing.Color.White;
				this.label2.ForeColor = System.Drawing.Color.White;
				this.label3.ForeColor = System.Drawing.Color.White;
				this.label4.ForeColor = System.Drawing.Color.White;
				this.label5.ForeColor = System.Drawing.Color.White;
			}
			else
			{
				this.lblProfitLossStatement.ForeColor = System.Drawing.Color.Black;
				this.lblTradeBalance.ForeColor = System.Drawing.Color.Black;
				this.lblTradeBalanceMonth.ForeColor = System.Drawing.Color.Black;
				this.lblTradeBalanceYear.ForeColor = System.Drawing.Color.Black;
				this.label2.ForeColor = System.Drawing.Color.Black;
				this.label3.ForeColor = System.Drawing.Color.Black;
				this.label4.ForeColor = System.Drawing.Color.Black;
				this.label5.ForeColor = System.Drawing.Color.Black;
			}
			this.Text = resourceManager.GetString("FormTitle", this._culInfo);
		}

		/// <summary>
		/// Loads localized texts and tooltips for buttons and labels; label2, which sits between
		/// the begin and end selectors of the profit/loss range, gets the month word followed by
		/// the SplitDate text.
		/// </summary>
		private void InitButton()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX051000));
			this.btnDisplayTradeReport.Text = resourceManager.GetString("btnDisplayTradeReport_Text", this._culInfo);
			this.btnDisplayProfitLossStatement.Text = resourceManager.GetString("btnDisplayProfitLossStatement_Text", this._culInfo);
			this.lblProfitLossStatement.Text = resourceManager.GetString("Label_DisplayProfitLossStatement", this._culInfo);
			this.lblTradeBalance.Text = resourceManager.GetString("Label_TradeBalanceReport", this._culInfo);
			this.btnClose.Text = resourceManager.GetString("btnClose_Text", this._culInfo);
			this.label3.Text = resourceManager.GetString("Year", this._culInfo);
			this.label5.Text = resourceManager.GetString("Year", this._culInfo);
			this.label2.Text = resourceManager.GetString("Month", this._culInfo) + resourceManager.GetString("SplitDate", this._culInfo);
			this.label4.Text = resourceManager.GetString("Month", this._culInfo);
			this.lblTradeBalanceYear.Text = resourceManager.GetString("Year", this._culInfo);
			this.lblTradeBalanceMonth.Text = resourceManager.GetString("Month", this._culInfo);
			this.btnDisplayTradeReport.EnableFocus = true;
			this.btnDisplayProfitLossStatement.EnableFocus = true;
			this.btnClose.EnableFocus = true;
			this.HRSFX051000_ToolTip.SetToolTip(this.btnDisplayProfitLossStatement, resourceManager.GetString("Label_DisplayProfitLossStatement", this._culInfo));
			this.HRSFX051000_ToolTip.SetToolTip(this.btnDisplayTradeReport, resourceManager.GetString("Label_TradeBalanceReport", this._culInfo));
			this.HRSFX051000_ToolTip.SetToolTip(this.btnClose, resourceManager.GetString("ToolTip_ClosingScreen", this._culInfo));
		}

		/// <summary>
		/// Fills the year combos with 2008 through the current year and the month combos with 01 to
		/// 12, but the trade balance month list only up to the current month. Months 1 to 9 are
		/// added as strings "01" to "09" and 10 to 12 as ints, so ToString always gives two digits,
		/// which the yyyyMM arithmetic in btnDisplayProfitLossStatement_Click relies on.
		/// </summary>
		private void InitDateComboBox()
		{
			int year = DateTime.Now.Year;
			for (int i = 2008; i <= year; i++)
			{
				this.cboTradeBalanceYear.Items.Add(i);
				this.cboProfitLossStatement_BenginYear.Items.Add(i);
				this.cboProfitLossStatement_EndYear.Items.Add(i);
			}
			for (int j = 1; j <= 12; j++)
			{
				if (j <= DateTime.Now.Month)
				{
					if (j >= 10)
					{
						this.cboTradeBalanceMonth.Items.Add(j);
					}
					else
					{
						this.cboTradeBalanceMonth.Items.Add("0" + j.ToString());
					}
				}
				if (j >= 10)
				{
					this.cboProfitLossStatement_BenginMonth.Items.Add(j);
					this.boProfitLossStatement_EndMonth.Items.Add(j);
				}
				else
				{
					this.cboProfitLossStatement_BenginMonth.Items.Add("0" + j.ToString());
					this.boProfitLossStatement_EndMonth.Items.Add("0" + j.ToString());
				}
			}
			// Setting SelectedIndex raises the handlers wired in InitializeComponent, which fill
			// the text fields. By default the trade balance shows the current year and month, and
			// profit/loss runs January to December of the previous year, for example 2011/01 to
			// 2011/12 when run in 2012.
			this.cboTradeBalanceYear.SelectedIndex = this.cboTradeBalanceYear.Items.Count - 1;
			this.cboProfitLossStatement_BenginYear.SelectedIndex = this.cboProfitLossStatement_BenginYear.Items.Count - 2;
			this.cboProfitLossStatement_EndYear.SelectedIndex = this.cboProfitLossStatement_EndYear.Items.Count - 2;
			// The trade year was set first; its handler found no month selected and chose 01, and
			// this line moves the selection to the current month.
			this.cboTradeBalanceMonth.SelectedIndex = this.cboTradeBalanceMonth.Items.Count - 1;
			this.cboProfitLossStatement_BenginMonth.SelectedIndex = 0;
			this.boProfitLossStatement_EndMonth.SelectedIndex = this.boProfitLossStatement_EndMonth.Items.Count - 1;
		}

		private void OpenWebBroser(string url)
		{
			if (this.frm_file == null)
			{
				this.frm_file = new HRSFX007000();
				this.frm_file.Url = url;
				this.frm_file.StartPosition = FormStartPosition.CenterScreen;
				this.frm_file.Show();
				return;
			}
			if (this.frm_file.IsDisposed)
			{
				this.frm_file = new HRSFX007000();
				this.frm_file.Url = url;
				this.frm_file.StartPosition = FormStartPosition.CenterScreen;
				this.frm_file.Show();
				return;
			}
			this.frm_file.Url = url;
		}

		/// <summary>
		/// After the base handling, cancels a busy worker and drops the worker, the report-day list
		/// and the form references.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (this.mWorker != null)
			{
				if (this.mWorker.IsBusy)
				{
					this.mWorker.Cancel();
				}
				this.mWorker = null;
			}
			if (this.ReportDays != null)
			{
				this.ReportDays.Clear();
				this.ReportDays = null;
			}
			if (this.frm_file != null)
			{
				this.frm_file = null;
			}
			if (this.frm_DisplayProfitLossStatement != null)
			{
				this.frm_DisplayProfitLossStatement = null;
			}
			if (this.frm_DisplayTradeReport != null)
			{
				this.frm_DisplayTradeReport = null;
			}
		}

		/// <summary>
		/// Switches this dialog's own ToolTip on or off along with the base setting.
		/// </summary>
		public override void Tooltip(bool enable)
		{
			base.Tooltip(enable);
			if (enable)
			{
				this.HRSFX051000_ToolTip.Active = true;
				return;
			}
			this.HRSFX051000_ToolTip.Active = false;
		}

		/// <summary>
		/// Picking a day asks for that day's trade report URL. If a one-time request is already
		/// pending, the change is ignored.
		/// </summary>
		private void pimMonthCalendar1_DateChanged(object sender, EventArgs e)
		{
			if (!this.bIsClick)
			{
				return;
			}
			this.bIsClick = false;
			this.strButton = "btnDisplayTradeReport";
			this.strFileName = "trade_report_" + string.Format("{0:yyyyMMdd}", this.pimMonthCalendar1.SelectedDayObj.Day);
			this.mWorker = new AsyncWorker(new AsyncWorker.WorkHandler(this.RunOneTimeLD), new AsyncWorker.CompletedHandler(this.CompletedOneTimeLD));
			this.mWorker.Start();
		}

		/// <summary>
		/// Setting DialogResult closes the dialog; Esc does the same through CancelButton.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Asks for the balance report of the chosen year and month, with strButton "0" and a file
		/// name such as "bs_report_201208".
		/// </summary>
		private void btnDisplayTradeReport_Click(object sender, EventArgs e)
		{
			if (!this.bIsClick)
			{
				return;
			}
			this.bIsClick = false;
			this.strButton = "0";
			this.strFileName = string.Concat(new object[]
			{
				"bs_report_",
				string.Format("{0:0000}", this.cboTradeBalanceYear.SelectedItem),
				string.Format("{0:00}", this.cboTradeBalanceMonth.SelectedItem)
			});
			this.mWorker = new AsyncWorker(new AsyncWorker.WorkHandler(this.RunOneTimeLD), new AsyncWorker.CompletedHandler(this.CompletedOneTimeLD));
			this.mWorker.Start();
		}

		private void btnDisplayProfitLossStatement_Click(object sender, EventArgs e)
		{
			if (!this.bIsClick)
			{
				return;
			}
			this.bIsClick = false;
			// Begin and end are joined into yyyyMM numbers, so 2011 and "04" give 201104. From
			// 201104, an end of 201203 gives a difference of 99 and passes, while 201204 gives 100
			// and is rejected with MessageBusinessDurationOver; at most twelve months, counting
			// both ends, can be requested.
			int num = 100;
			int num2 = int.Parse(this.cboProfitLossStatement_BenginYear.SelectedItem.ToString() + this.cboProfitLossStatement_BenginMonth.SelectedItem.ToString());
			int num3 = int.Parse(this.cboProfitLossStatement_EndYear.SelectedItem.ToString() + this.boProfitLossStatement_EndMonth.SelectedItem.ToString());
			int num4 = num3 - num2;
			if (num4 > 0 && num4 >= num)
			{
				ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX051000));
				CommonUtility.ShowMessage(resourceManager.GetString("MessageNE_B", this._culInfo), "btnDisplayProfitLossStatement_Text", resourceManager.GetString("MessageBusinessDurationOver", this._culInfo), this);
				this.bIsClick = true;
				return;
			}
			// An end before the begin is rejected with MessageChangeDate; equal begin and end
			// months pass.
			if (num3 < num2)
			{
				ResourceManager resourceManager2 = new ResourceManager(typeof(Penguin.Languages.HRSFX051000));
				CommonUtility.ShowMessage(resourceManager2.GetString("MessageNE_B", this._culInfo), "btnDisplayProfitLossStatement_Text", resourceManager2.GetString("MessageChangeDate", this._culInfo), this);
				this.bIsClick = true;
				return;
			}
			// Uses strButton "1" and a file name such as "business_report_201101-201112".
			this.strButton = "1";
			this.strFileName = string.Concat(new string[]
			{
				"business_report_",
				string.Format("{0:0000}", this.cboProfitLossStatement_BenginYear.SelectedItem),
				string.Format("{0:00}", this.cboProfitLossStatement_BenginMonth.SelectedItem),
				"-",
				string.Format("{0:0000}", this.cboProfitLossStatement_EndYear.SelectedItem),
				string.Format("{0:00}", this.boProfitLossStatement_EndMonth.SelectedItem)
			});
			this.mWorker = new AsyncWorker(new AsyncWorker.WorkHandler(this.RunOneTimeLD), new AsyncWorker.CompletedHandler(this.CompletedOneTimeLD));
			this.mWorker.Start();
		}

		/// <summary>
		/// Keeps the month list in step with the year. For the current year, months after the
		/// current month are removed from the end; for an earlier year, months after the last
		/// listed one are appended up to 12. In August, picking 2011 adds 09 to 12, and going back
		/// removes them; if no month is left selected, January is chosen.
		/// </summary>
		private void cboTradeBalanceYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.strTradeBalanceYear = this.cboTradeBalanceYear.SelectedItem.ToString();
			if (this.cboTradeBalanceYear.SelectedIndex == this.cboTradeBalanceYear.Items.Count - 1)
			{
				int num = this.cboTradeBalanceMonth.Items.Count - 1;
				while (int.Parse(this.cboTradeBalanceMonth.Items[num].ToString()) > DateTime.Now.Month)
				{
					this.cboTradeBalanceMonth.Items.RemoveAt(num);
					num--;
				}
			}
			else
			{
				for (int i = int.Parse(this.cboTradeBalanceMonth.Items[this.cboTradeBalanceMonth.Items.Count - 1].ToString()) + 1; i <= 12; i++)
				{
					if (i >= 10)
					{
						this.cboTradeBalanceMonth.Items.Add(i);
					}
					else
					{
						this.cboTradeBalanceMonth.Items.Add("0" + i.ToString());
					}
				}
			}
			if (this.cboTradeBalanceMonth.SelectedItem == null)
			{
				this.cboTradeBalanceMonth.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// This handler and the four below copy the selected text into the matching field that
		/// executeOneTimeService reads.
		/// </summary>
		private void cboTradeBalanceMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.strTradeBalanceMonth = this.cboTradeBalanceMonth.SelectedItem.ToString();
		}

		private void cboProfitLossStatement_BenginYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.strProfitLossStatement_BenginYear = this.cboProfitLossStatement_BenginYear.SelectedItem.ToString();
		}

		private void cboProfitLossStatement_BenginMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.strProfitLossStatement_BenginMonth = this.cboProfitLossStatement_BenginMonth.SelectedItem.ToString();
		}

		private void cboProfitLossStatement_EndYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.strProfitLossStatement_EndYear = this.cboProfitLossStatement_EndYear.SelectedItem.ToString();
		}

		private void boProfitLossStatement_EndMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.strProfitLossStatement_EndMonth = this.boProfitLossStatement_EndMonth.SelectedItem.ToString();
		}

		/// <summary>
		/// Refreshes the report days only when the calendar's ImageButton is set, IsRequest is
		/// false and the last worker is idle. A pending one-time request also blocks this, since it
		/// shares mWorker. IsRequest stays true until CompletedLD clears it, and ImageButton is
		/// cleared here.
		/// </summary>
		private void pimMonthCalendar1_MouseClick(object sender, MouseEventArgs e)
		{
			if (this.pimMonthCalendar1.ImageButton && !this.pimMonthCalendar1.IsRequest && !this.mWorker.IsBusy)
			{
				this.pimMonthCalendar1.IsRequest = true;
				this.mWorker = new AsyncWorker(new AsyncWorker.WorkHandler(this.RunLD), new AsyncWorker.CompletedHandler(this.CompletedLD));
				this.mWorker.Start();
				this.pimMonthCalendar1.ImageButton = false;
			}
		}

		/// <summary>
		/// Disposes the designer components, then lets the base dispose the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls and wires the combo, button and calendar MouseClick
		/// handlers. InitCalendar later replaces the calendar's MinDate, MaxDate and SelectedDay
		/// set here, and InitButton and setupControlsEN replace the placeholder texts; btnClose
		/// also serves as CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			new ComponentResourceManager(typeof(HRSFX051000));
			this.grpContentForm = new CustomGroupBox();
			this.pimMonthCalendar1 = new UsrMonthCalendar();
			this.btnDisplayProfitLossStatement = new PCButton();
			this.boProfitLossStatement_EndMonth = new ComboBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.cboProfitLossStatement_EndYear = new ComboBox();
			this.cboProfitLossStatement_BenginMonth = new ComboBox();
			this.label2 = new Label();
			this.label3 = new Label();
			this.cboProfitLossStatement_BenginYear = new ComboBox();
			this.btnDisplayTradeReport = new PCButton();
			this.lblProfitLossStatement = new Label();
			this.cboTradeBalanceMonth = new ComboBox();
			this.lblTradeBalanceMonth = new Label();
			this.lblTradeBalanceYear = new Label();
			this.cboTradeBalanceYear = new ComboBox();
			this.lblTradeBalance = new Label();
			this.btnClose = new PCButton();
			this.grpContentForm.SuspendLayout();
			base.SuspendLayout();
			this.grpContentForm.BorderColor = System.Drawing.Color.Black;
			this.grpContentForm.BorderSize = 1;
			this.grpContentForm.Controls.Add(this.pimMonthCalendar1);
			this.grpContentForm.Controls.Add(this.btnDisplayProfitLossStatement);
			this.grpContentForm.Controls.Add(this.boProfitLossStatement_EndMonth);
			this.grpContentForm.Controls.Add(this.label4);
			this.grpContentForm.Controls.Add(this.label5);
			this.grpContentForm.Controls.Add(this.cboProfitLossStatement_EndYear);
			this.grpContentForm.Controls.Add(this.cboProfitLossStatement_BenginMonth);
			this.grpContentForm.Controls.Add(this.label2);
			this.grpContentForm.Controls.Add(this.label3);
			this.grpContentForm.Controls.Add(this.cboProfitLossStatement_BenginYear);
			this.grpContentForm.Controls.Add(this.btnDisplayTradeReport);
			this.grpContentForm.Controls.Add(this.lblProfitLossStatement);
			this.grpContentForm.Controls.Add(this.cboTradeBalanceMonth);
			this.grpContentForm.Controls.Add(this.lblTradeBalanceMonth);
			this.grpContentForm.Controls.Add(this.lblTradeBalanceYear);
			this.grpContentForm.Controls.Add(this.cboTradeBalanceYear);
			this.grpContentForm.Controls.Add(this.lblTradeBalance);
			this.grpContentForm.Location = new System.Drawing.Point(7, 3);
			this.grpContentForm.Name = "grpContentForm";
			this.grpContentForm.Size = new System.Drawing.Size(264, 375);
			this.grpContentForm.TabIndex = 0;
			this.grpContentForm.TabStop = false;
			this.grpContentForm.TextColor = System.Drawing.Color.Black;
			this.pimMonthCalendar1.BackgroundColor = System.Drawing.Color.White;
			this.pimMonthCalendar1.FontHeaderText = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.25f, System.Drawing.FontStyle.Bold);
			this.pimMonthCalendar1.FontText = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.pimMonthCalendar1.GridColor = System.Drawing.Color.Black;
			this.pimMonthCalendar1.HeaderDayText = new string[]
			{
				"SU",
				"MO",
				"TU",
				"WE",
				"TH",
				"FR",
				"SA"
			};
			this.pimMonthCalendar1.HeaderMonthText = new string[]
			{
				"JAN",
				"MO",
				"SU"
			};
			this.pimMonthCalendar1.IsRequest = false;
			this.pimMonthCalendar1.Location = new System.Drawing.Point(6, 11);
			this.pimMonthCalendar1.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
			this.pimMonthCalendar1.MinDate = new DateTime(0L);
			this.pimMonthCalendar1.Name = "pimMonthCalendar1";
			this.pimMonthCalendar1.SelectedDay = new DateTime(2012, 8, 31, 13, 38, 20, 934);
			this.pimMonthCalendar1.SelectedDayObj = null;
			this.pimMonthCalendar1.Size = new System.Drawing.Size(251, 214);
			this.pimMonthCalendar1.TabIndex = 17;
			this.pimMonthCalendar1.TabStop = false;
			this.pimMonthCalendar1.Text = "usrMonthCalendar1";
			this.pimMonthCalendar1.TextColor = System.Drawing.Color.Black;
			this.pimMonthCalendar1.MouseClick += new MouseEventHandler(this.pimMonthCalendar1_MouseClick);
			this.btnDisplayProfitLossStatement.BackColor = System.Drawing.Color.Transparent;
			this.btnDisplayProfitLossStatement.Location = new System.Drawing.Point(7, 344);
			this.btnDisplayProfitLossStatement.Name = "btnDisplayProfitLossStatement";
			this.btnDisplayProfitLossStatement.Size = new System.Drawing.Size(113, 22);
			this.btnDisplayProfitLossStatement.TabIndex = 16;
			this.btnDisplayProfitLossStatement.Text = "btnDisplayProfitLossStatement";
			this.btnDisplayProfitLossStatement.UseVisualStyleBackColor = true;
			this.btnDisplayProfitLossStatement.Click += new EventHandler(this.btnDisplayProfitLossStatement_Click);
			this.boProfitLossStatement_EndMonth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.boProfitLossStatement_EndMonth.FormattingEnabled = true;
			this.boProfitLossStatement_EndMonth.Location = new System.Drawing.Point(204, 319);
			this.boProfitLossStatement_EndMonth.Name = "boProfitLossStatement_EndMonth";
			this.boProfitLossStatement_EndMonth.Size = new System.Drawing.Size(38, 20);
			this.boProfitLossStatement_EndMonth.TabIndex = 15;
			this.boProfitLossStatement_EndMonth.SelectedIndexChanged += new EventHandler(this.boProfitLossStatement_EndMonth_SelectedIndexChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(240, 324);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 12);
			this.label4.TabIndex = 14;
			this.label4.Text = "label4";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(187, 324);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 13;
			this.label5.Text = "Year";
			this.cboProfitLossStatement_EndYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboProfitLossStatement_EndYear.FormattingEnabled = true;
			this.cboProfitLossStatement_EndYear.Location = new System.Drawing.Point(139, 319);
			this.cboProfitLossStatement_EndYear.Name = "cboProfitLossStatement_EndYear";
			this.cboProfitLossStatement_EndYear.Size = new System.Drawing.Size(48, 20);
			this.cboProfitLossStatement_EndYear.TabIndex = 12;
			this.cboProfitLossStatement_EndYear.SelectedIndexChanged += new EventHandler(this.cboProfitLossStatement_EndYear_SelectedIndexChanged);
			this.cboProfitLossStatement_BenginMonth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboProfitLossStatement_BenginMonth.FormattingEnabled = true;
			this.cboProfitLossStatement_BenginMonth.Location = new System.Drawing.Point(73, 319);
			this.cboProfitLossStatement_BenginMonth.Name = "cboProfitLossStatement_BenginMonth";
			this.cboProfitLossStatement_BenginMonth.Size = new System.Drawing.Size(38, 20);
			this.cboProfitLossStatement_BenginMonth.TabIndex = 11;
			this.cboProfitLossStatement_BenginMonth.SelectedIndexChanged += new EventHandler(this.cboProfitLossStatement_BenginMonth_SelectedIndexChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(111, 324);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 10;
			this.label2.Text = "label2";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(55, 324);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 9;
			this.label3.Text = "label3";
			this.cboProfitLossStatement_BenginYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboProfitLossStatement_BenginYear.FormattingEnabled = true;
			this.cboProfitLossStatement_BenginYear.Location = new System.Drawing.Point(7, 319);
			this.cboProfitLossStatement_BenginYear.Name = "cboProfitLossStatement_BenginYear";
			this.cboProfitLossStatement_BenginYear.Size = new System.Drawing.Size(48, 20);
			this.cboProfitLossStatement_BenginYear.TabIndex = 8;
			this.cboProfitLossStatement_BenginYear.SelectedIndexChanged += new EventHandler(this.cboProfitLossStatement_BenginYear_SelectedIndexChanged);
			this.btnDisplayTradeReport.BackColor = System.Drawing.Color.Transparent;
			this.btnDisplayTradeReport.Location = new System.Drawing.Point(7, 276);
			this.btnDisplayTradeReport.Name = "btnDisplayTradeReport";
			this.btnDisplayTradeReport.Size = new System.Drawing.Size(142, 22);
			this.btnDisplayTradeReport.TabIndex = 7;
			this.btnDisplayTradeReport.Text = "btnDisplayTradeReport";
			this.btnDisplayTradeReport.UseVisualStyleBackColor = true;
			this.btnDisplayTradeReport.Click += new EventHandler(this.btnDisplayTradeReport_Click);
			this.lblProfitLossStatement.AutoSize = true;
			this.lblProfitLossStatement.Location = new System.Drawing.Point(4, 305);
			this.lblProfitLossStatement.Name = "lblProfitLossStatement";
			this.lblProfitLossStatement.Size = new System.Drawing.Size(121, 12);
			this.lblProfitLossStatement.TabIndex = 6;
			this.lblProfitLossStatement.Text = "lblProfitLossStatement";
			this.cboTradeBalanceMonth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboTradeBalanceMonth.FormattingEnabled = true;
			this.cboTradeBalanceMonth.Location = new System.Drawing.Point(73, 251);
			this.cboTradeBalanceMonth.Name = "cboTradeBalanceMonth";
			this.cboTradeBalanceMonth.Size = new System.Drawing.Size(38, 20);
			this.cboTradeBalanceMonth.TabIndex = 5;
			this.cboTradeBalanceMonth.SelectedIndexChanged += new EventHandler(this.cboTradeBalanceMonth_SelectedIndexChanged);
			this.lblTradeBalanceMonth.AutoSize = true;
			this.lblTradeBalanceMonth.Location = new System.Drawing.Point(111, 256);
			this.lblTradeBalanceMonth.Name = "lblTradeBalanceMonth";
			this.lblTradeBalanceMonth.Size = new System.Drawing.Size(48, 12);
			this.lblTradeBalanceMonth.TabIndex = 4;
			this.lblTradeBalanceMonth.Text = "table.Month";
			this.lblTradeBalanceYear.AutoSize = true;
			this.lblTradeBalanceYear.Location = new System.Drawing.Point(55, 256);
			this.lblTradeBalanceYear.Name = "lblTradeBalanceYear";
			this.lblTradeBalanceYear.Size = new System.Drawing.Size(40, 12);
			this.lblTradeBalanceYear.TabIndex = 3;
			this.lblTradeBalanceYear.Text = "table.Year";
			this.cboTradeBalanceYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboTradeBalanceYear.FormattingEnabled = true;
			this.cboTradeBalanceYear.Location = new System.Drawing.Point(7, 251);
			this.cboTradeBalanceYear.Name = "cboTradeBalanceYear";
			this.cboTradeBalanceYear.Size = new System.Drawing.Size(48, 20);
			this.cboTradeBalanceYear.TabIndex = 2;
			this.cboTradeBalanceYear.SelectedIndexChanged += new EventHandler(this.cboTradeBalanceYear_SelectedIndexChanged);
			this.lblTradeBalance.AutoSize = true;
			this.lblTradeBalance.Location = new System.Drawing.Point(4, 236);
			this.lblTradeBalance.Name = "lblTradeBalance";
			this.lblTradeBalance.Size = new System.Drawing.Size(87, 12);
			this.lblTradeBalance.TabIndex = 0;
			this.lblTradeBalance.Text = "lblTradeBalance";
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(105, 379);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(69, 22);
			this.btnClose.TabIndex = 17;
			this.btnClose.Text = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			this.CancelButton = this.btnClose;
			base.ClientSize = new System.Drawing.Size(278, 404);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.grpContentForm);
			base.Name = "HRSFX051000";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "HRSFX051000";
			this.grpContentForm.ResumeLayout(false);
			this.grpContentForm.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
