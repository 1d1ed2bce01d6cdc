/*
 * Shows a dialog that lists the rate-alert mail settings held on the server and lets the user add
 * or delete them, up to a fixed limit. On load and after each add or delete, a BackgroundWorker
 * fetches the settings off the UI thread. The completion handler then rebuilds a DataTable, binds
 * it to the grid and updates the remaining-count label and the Add button. The isClickable flag is
 * cleared while a request or child dialog is pending and set again when the reload finishes, so
 * Add and Delete clicks made in between are ignored. Enter key handling, tooltips on disabled
 * buttons and theme colours are layered on top of the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Data;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using MailSetting = Penguin.AppCode.Data.Collection.MailSetting;

using System.Resources;
using Penguin.Forms;
using Penguin.Core.HTTP;
using Penguin.Controls.CustomControl;

namespace Penguin.Dialogs
{
    public class HRSFX014000 : MasterDialog
    {
        /// <summary>
        /// Supplies the title, tooltips, header texts and messages for this dialog; rm1 supplies
        /// the shared button captions.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX014000));
        private ResourceManager rm1 = new ResourceManager(typeof(Languages.CMTXT));
        /// <summary>
        /// True until the first Enter press in the grid selects row 0; it is reset after each add
        /// or delete so the next Enter starts again from the top.
        /// </summary>
        private bool firstPress = true;
        /// <summary>
        /// Guards Add and Delete against re-entry. It is cleared in setupControlsEN and set again
        /// only when a reload completes or an error path re-enables the dialog.
        /// </summary>
        private bool isClickable = true;
        /// <summary>
        /// The grid column names and DataTable column names both come from this array, so its order
        /// fixes the column indexes used elsewhere (3 for the currency pair, 6 hidden, and so on).
        /// </summary>
        private string[] gridviewText = new string[] {
            js.bta(171318),  //relatedSymbol
            js.bta(168505),  //mailAddress
            js.bta(168465),  //registDateTime
            js.bta(168459),  //symbolCode
            js.bta(168579),  //settingPrice
            js.bta(168194),  //expireDate
            js.bta(168204),  //triggerCondition
            js.bta(168438)   //settingId
        };

		/// <summary>
		/// With 20 registered rows, Add is disabled and the label shows 0 remaining.
		/// </summary>
		private const int intSupportAddEmail = 20; //登録できる件数の上限

		private const string TITLE = "title";
        private const string BTNADD = "Button_Add";	// 追加
        private const string BTNDEL = "Button_Del";	// 削除
        private const string BTNCLOSE = "Button_Close";	// 閉じる
        private const string ACCEPTANTCEDATE = "acceptanceDate";	// 申込日時
        private const string BTNADDTOOLTIP = "buttonAddToolTip";
        private const string BTNDELTOOLTIP = "buttonDelToolTip";
        private const string CONDITION = "condition";
        private const string CURRENCYPAIR = "currencyPair";
        private const string EXPIRATION = "expiration";
        private const string SCREENIMAGE = "labelScreenImage";
        private const string MAILADDRESS = "mailAddress";
        private const string PRICE = "price";
        private const string ENG = "en-US";
		private const string MESSAGETITLE = "messageTitle";	// 確認
        private const string MESSAGE = "message";
        private const string COLUMNID = "Column_Id";	// レートID
        private const string SETTINGID = "settingId";	// 設定ID
        private const string MORETHAN = "MoreThan";
        private const string LESSTHAN = "LessThan";
        private const string MORETHANHEIGH = "MoreThanHeigh";
        private const string LESSTHANHEIGH = "LessThanHeigh";
        private const string MORETHANLOW = "MoreThanLow";
        private const string LESSTHANLOW = "LessThanLow";

        /// <summary>
        /// Static, so the row count from the last load stays readable through RegistedMail after
        /// the dialog closes.
        /// </summary>
        private static int registedMail = 0;

        // 現在の行
        int iRowIndex;
        private bool showTooltip = false;

        /// <summary>
        /// The disabled child whose tooltip is currently shown by hand, or null; it stops the
        /// tooltip being re-shown on every mouse move.
        /// </summary>
        private Control currentToolTipControl;
		//色
		private Color currencyPairsTextColor;
		private Color commonTextColor;

        private IContainer components = null;
        private Panel panel1;
        private PCButton btnClose;
        private PCButton btnDel;
        private Label label1;
        private ToolTip toolTip1;
        private GridviewCustom gridviewCustom1;
        private PCButton buttonAdd;

		/// <summary>
		/// Colours must be read before initGridView uses them, and InitializeComponent must run
		/// before setupControlsEN and initGridView touch the controls. Fonts are applied last so
		/// they override any font the earlier steps left.
		/// </summary>
		public HRSFX014000()
        {
			//色
			InitColorSetting();

			InitializeComponent();

            setupControlsEN();

            initGridView();

			//独自のフォントが適用されていない場合がある為追加
			SetFontType(this, Penguin.AppCode.ThemeStore.GetInstance().BaseFont);
		}

		private void InitColorSetting()
		{
			// 通常テキスト
			commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
			// 通貨ペア名テキスト
			currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
		}

        public static int RegistedMail
        {
            get
            {
                return registedMail;
            }
        }

        /// <summary>
        /// The flag is kept so the MouseEnter handlers can re-arm the tooltip only when tooltips
        /// are enabled.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            this.showTooltip = enable;

            if (enable == true)
            {
                this.toolTip1.Active = true;
            }
            else
            {
                this.toolTip1.Active = false;
            }
        }

		/// <summary>
		/// isClickable is cleared here, so Add and Delete do nothing until the first load completes
		/// in bgwMail_RunWorkerCompleted.
		/// </summary>
		protected override void setupControlsEN()
		{
			this.btnClose.EnableFocus = true;
			this.btnDel.EnableFocus = true;
			this.buttonAdd.EnableFocus = true;

			this.BackColor = Penguin.AppCode.ThemeStore.GetInstance().BackColor;

			this.Text = rm.GetString(js.bta(168421), _culInfo);
			this.buttonAdd.Text = rm1.GetString(js.bta(167951), _culInfo);
			this.btnDel.Text = rm1.GetString(js.bta(168186), _culInfo);
			this.btnClose.Text = rm1.GetString(js.bta(168171), _culInfo);

			isClickable = false;

			toolTip1.SetToolTip(this.buttonAdd, rm.GetString(js.bta(168152), _culInfo));
			toolTip1.SetToolTip(this.btnDel, rm.GetString(js.bta(168137), _culInfo));

			label1.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;

			gridviewCustom1.dataGridview.EnableHeadersVisualStyles = false;
			gridviewCustom1.dataGridview.IsCellMouseEnter = true;
			gridviewCustom1.ApplyTheme(this._theme);
		}

        /// <summary>
        /// Turns a day count into display text. For example, "0" or "-5" gives the resource text
        /// for no expiry, "30" gives "30" followed by a resource suffix, and a non-numeric value
        /// such as "abc" gives an empty string through the catch.
        /// </summary>
        private String getExpirationFromDate(String date)
        {
            try
            {
                int iInt = int.Parse(date);
                if (iInt <= 0)
                {
                    //無期限
                    return rm.GetString(js.bta(168083), _culInfo);
                }
                else
                {
                    return date + rm.GetString(js.bta(169829), _culInfo);
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 条件の数字（１～６）から表示文字列に変換する
        /// </summary>
        /// <param name="codeValue"></param>
        /// <returns></returns>
        private String getConditionFromCode(String codeValue)
        {
            // int.Parse throws on non-numeric input; the per-row try in bgwMail_RunWorkerCompleted
            // catches it and drops that row.
            int iCode = int.Parse(codeValue);

            // Only codes 1 to 6 map to resource text; for example, 7 or 0 gives an empty cell.
            switch (iCode)
            {
                case (1):
                    return rm.GetString(js.bta(169745), _culInfo);
                case (2):
                    return rm.GetString(js.bta(169754), _culInfo);
                case (3):
                    return rm.GetString(js.bta(169727), _culInfo);
                case (4):
                    return rm.GetString(js.bta(169709), _culInfo);
                case (5):
                    return rm.GetString(js.bta(169658), _culInfo);
                case (6):
                    return rm.GetString(js.bta(169620), _culInfo);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Draws a solid border in the theme's panel border colour around the panel's client area.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
			ControlPaint.DrawBorder(
				 e.Graphics,
				 panel1.ClientRectangle,
				 Penguin.AppCode.ThemeStore.GetInstance().PanelBorderColor,
				 ButtonBorderStyle.Solid);

			this.Invalidate();
		}

		// フォント種別設定メソッド
		private void SetFontType(Control control, Font font)
		{
			// Walks the control tree depth-first and sets the font on every descendant except
			// GridviewCustom instances and their children, which keep their own fonts. The control
			// passed in is not itself changed.
			List<Control> arrList = new List<Control>();
			// FontTypeを変更したくないコントロールを指定
			foreach (Control ctrl in control.Controls)
			{
				if (ctrl is GridviewCustom) continue;

				//独自のフォントが適用されていない場合がある為追加
				SetFontType(ctrl, font);
				ctrl.Font = font;
			}
		}

        /// <summary>
        /// Builds eight unbound-style columns whose DataPropertyName matches the DataTable column
        /// names created on each reload, so binding a new table fills them by name.
        /// </summary>
        private void initGridView()
        {
            gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().BaseFont;

			// カラム数
			gridviewCustom1.dataGridview.ColumnCount = 8;
            for(int i = 0; i < gridviewCustom1.dataGridview.ColumnCount; i++)
            {
                gridviewCustom1.dataGridview.Columns[i].DataPropertyName = gridviewText[i];

                // Hides the column whose name matches this string; column 6 is also hidden at the
                // end of this method.
                if(gridviewText[i] == js.bta(169289))
                {
                    gridviewCustom1.dataGridview.Columns[i].Visible = false;
                }

 
                gridviewCustom1.dataGridview.Columns[i].Name = gridviewText[i];
                // The header text is looked up in rm using the column name as the key.
                gridviewCustom1.dataGridview.Columns[i].HeaderText = rm.GetString(gridviewText[i], _culInfo);
                gridviewCustom1.dataGridview.Columns[i].ReadOnly = true;
                gridviewCustom1.dataGridview.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                gridviewCustom1.dataGridview.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

				// Column 3 takes the currency-pair colour and the rest take the common text
				// colour. Only the Second variant uses separate theme colours for selected cells;
				// the other variants keep the same colour when a cell is selected.
				if (ProgramVariant.Current == ProgramVariant.Numbers.Second)
				{
					if (i == 3)
					{
						gridviewCustom1.dataGridview.Columns[i].CellTemplate.Style.ForeColor = this.currencyPairsTextColor;
						gridviewCustom1.dataGridview.Columns[i].CellTemplate.Style.SelectionForeColor = Penguin.AppCode.ThemeStore.GetInstance().SelectedCurrencyPairTextColor;
					}
					else
					{
						gridviewCustom1.dataGridview.Columns[i].CellTemplate.Style.ForeColor = this.commonTextColor;
						gridviewCustom1.dataGridview.Columns[i].CellTemplate.Style.SelectionForeColor = Penguin.AppCode.ThemeStore.GetInstance().SelectedTextColor;
					}
				}
				else
				{
					if (i == 3)
					{
						gridviewCustom1.dataGridview.Columns[i].CellTemplate.Style.ForeColor =
						gridviewCustom1.dataGridview.Columns[i].CellTemplate.Style.SelectionForeColor = this.currencyPairsTextColor;
					}
					else
					{
						gridviewCustom1.dataGridview.Columns[i].CellTemplate.Style.ForeColor =
						gridviewCustom1.dataGridview.Columns[i].CellTemplate.Style.SelectionForeColor = this.commonTextColor;
					}
				}
			}
			
			// カラム幅
			gridviewCustom1.dataGridview.Columns[0].Width = 230;
            // Fixed widths for the visible columns. Column 4 is right-aligned and column 5
            // left-aligned, overriding the centre alignment set in the loop.
            gridviewCustom1.dataGridview.Columns[1].Width = 150;
            gridviewCustom1.dataGridview.Columns[2].Width = 75;
            gridviewCustom1.dataGridview.Columns[3].Width = 100;
            gridviewCustom1.dataGridview.Columns[4].Width = 70;
            gridviewCustom1.dataGridview.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridviewCustom1.dataGridview.Columns[5].Width = 200;
            gridviewCustom1.dataGridview.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridviewCustom1.dataGridview.Columns[6].Visible = false;
        }

		/// <summary>
		/// btnClose is also the CancelButton with DialogResult.Cancel, so Esc closes the dialog the
		/// same way.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Hooks the Enter-key handler on both the grid control and its inner DataGridView, so the
        /// key is handled whichever of them has focus, then starts the first fetch in the
        /// background.
        /// </summary>
        private void HRSFX014000_Load(object sender, EventArgs e)
		{
            gridviewCustom1.dataGridview.MultiSelect = false;

			gridviewCustom1.dataGridview.KeyPress += new KeyPressEventHandler(gridviewCustom1_KeyPress);
			gridviewCustom1.KeyPress += new KeyPressEventHandler(gridviewCustom1_KeyPress);
			gridviewCustom1.dataGridview.RowStateChanged += new DataGridViewRowStateChangedEventHandler(dataGridview_RowStateChanged);

            BackgroundWorker bgwMail = new BackgroundWorker();
            bgwMail.DoWork += new DoWorkEventHandler(bgwMail_DoWork);
            bgwMail.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMail_RunWorkerCompleted);
            bgwMail.RunWorkerAsync();

            // デュアルモニタ対応
            HRSFX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// Runs on the worker thread and only calls the API; all UI work waits for the completed
        /// handler.
        /// </summary>
        private void bgwMail_DoWork(object sender, DoWorkEventArgs e)
        {
            PIXAPIResponse ret = SpecifiedRateSettingAPI.getSpecifiedRateSetting(PDBase.Instance().SessionId);
            e.Result = ret;
        }

        /// <summary>
        /// Runs after every fetch, whether the fetch came from load, add or delete, and always
        /// rebuilds the grid from scratch.
        /// </summary>
        private void bgwMail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PIXAPIResponse result = e.Result as PIXAPIResponse;

            SpecifiedRateSettingService srss = new SpecifiedRateSettingService();
            // ParseJson runs only on the first response code. The other codes show an error
            // instead, and the null and count check below then decides whether any rows are added.
            if (result.sCode == js.bta(167552))
            {
                srss.ParseJson(result.sRespJson);
            }
            else if (result.sCode == js.bta(167275))
            {
                AppCode.CommonUtility.ShowResponseError(_culInfo, result, this);
            }
            else
            {
                ResourceManager rmCMMSG = new ResourceManager(typeof(Languages.CMMSG));
                AppCode.CommonUtility.ShowMessage(rmCMMSG.GetString(js.bta(167236), _culInfo), null, result.sMessage, this);
            }

            // Every column is a string column named after gridviewText, matching the grid's
            // DataPropertyName values.
            DataTable dt = new DataTable();

            for (int i = 0; i < gridviewText.Length; i++)
            {
                dt.Columns.Add(gridviewText[i], typeof(string));
            }

            if (srss != null && srss.SpecifiedRateSettingDtos != null && srss.SpecifiedRateSettingDtos.Count > 0)
            {

                for (int i = 0; i < srss.SpecifiedRateSettingDtos.Count; i++)
                {
                    // The try is per row, so one DTO that fails to format or parse is dropped and
                    // logged to the console while the others are still listed.
                    try
                    {
                        DataRow dr = dt.NewRow();
                        dr[js.bta(167246)] = srss.SpecifiedRateSettingDtos[i].mailAddress;
                        dr[js.bta(164387)] = DateTexts.FormatDateTime(srss.SpecifiedRateSettingDtos[i].registDateTime, js.bta(164361));
                        dr[js.bta(164591)] = srss.SpecifiedRateSettingDtos[i].settingPrice;
                        dr[js.bta(164565)] = CurencyPairs.GetMasterCurrencyPair(srss.SpecifiedRateSettingDtos[i].symbolCode).SymbolText;

                        // An empty expireDate or triggerCondition leaves that cell empty instead
                        // of calling the converters.
                        if (srss.SpecifiedRateSettingDtos[i].expireDate != string.Empty)
                        {
                            dr[js.bta(164546)] = getExpirationFromDate(srss.SpecifiedRateSettingDtos[i].expireDate);
                        }

                        if (srss.SpecifiedRateSettingDtos[i].triggerCondition != string.Empty)
                        {
                            dr[js.bta(164557)] = getConditionFromCode(srss.SpecifiedRateSettingDtos[i].triggerCondition);
                        }

                        // Stores the DTO's position in the list; the server's settingId goes into
                        // its own column, and btnDel_Click reads the id from there.
                        dr[js.bta(164535)] = i;
                        dr[js.bta(178815)] = srss.SpecifiedRateSettingDtos[i].settingId;

                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }

                }
            }

            // Counts only the rows that were added successfully, not every DTO received.
            registedMail = dt.Rows.Count;

            // Delete starts disabled because the selection is cleared below; it becomes enabled
            // again only through dataGridview_RowStateChanged.
            isClickable = true;
            gridviewCustom1.Enabled = true;
            buttonAdd.Enabled = true;
            btnDel.Enabled = false;
            // Ends any pending edit in the binding context for the new table before it becomes the
            // grid's data source.
            gridviewCustom1.dataGridview.BindingContext[dt].EndCurrentEdit();
            gridviewCustom1.dataGridview.DataSource = dt;

            // Add is disabled once the number of loaded rows reaches intSupportAddEmail.
            int iCount = dt.Rows.Count;
            if(iCount >= intSupportAddEmail)
            {
                buttonAdd.Enabled = false;
            }
            else
            {
                buttonAdd.Enabled = true;
            }

            // Clamped at zero. For example, 18 rows gives 2 and 25 rows gives 0.
            int iRemainCount = intSupportAddEmail - iCount <= 0 ? 0 : intSupportAddEmail - iCount;
            string labelMessage = String.Format(rm.GetString(js.bta(178779), _culInfo), iRemainCount);
            label1.Text = labelMessage;
            // label1 is AutoSize, so its width already reflects the new text here; this keeps its
            // right edge 3 pixels inside the panel.
            label1.Location = new Point(panel1.Width - 3 - label1.Width, label1.Location.Y);

            // Sorts the default view on column 1's property name followed by a suffix string; it
            // is applied only when there are rows.
            if (gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                ((DataTable)gridviewCustom1.dataGridview.DataSource).DefaultView.Sort = gridviewCustom1.dataGridview.Columns[1].DataPropertyName + js.bta(178721);
            }

            // Sets the colours per cell on column 3 after binding, repeating the colour choice
            // initGridView made for that column per variant.
            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                gridviewCustom1.dataGridview.Rows[i].Cells[3].Style.ForeColor = currencyPairsTextColor;

				if (ProgramVariant.Current == ProgramVariant.Numbers.Second)
				{
					gridviewCustom1.dataGridview.Rows[i].Cells[3].Style.SelectionForeColor = Penguin.AppCode.ThemeStore.GetInstance().SelectedCurrencyPairTextColor;
				}
				else
				{
					gridviewCustom1.dataGridview.Rows[i].Cells[3].Style.SelectionForeColor = currencyPairsTextColor;
				}
			}

            gridviewCustom1.dataGridview.ClearSelection();

        }

        /// <summary>
        /// Delete is enabled only while the inner grid has focus and has a selected row; any other
        /// row-state change leaves it disabled.
        /// </summary>
        private void dataGridview_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            btnDel.Enabled = false;

            if (gridviewCustom1.dataGridview.Focused)
            {
                if (gridviewCustom1.dataGridview.SelectedRows.Count > 0)
                {
                    btnDel.Enabled = true;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Enter moves the selection through the rows and wraps around. With 3 rows, successive
        /// presses select row 0, 1, 2 and then 0 again.
        /// </summary>
        private void gridviewCustom1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (gridviewCustom1.dataGridview.Rows.Count > 0)
                {
                    if(firstPress)
                    {
                        iRowIndex = 0;
                        gridviewCustom1.dataGridview.Rows[0].Selected = true;
                        firstPress = false;
                    }
                    else
                    {
                        if (iRowIndex == gridviewCustom1.dataGridview.Rows.Count - 1)
                        {
                            gridviewCustom1.dataGridview.Rows[0].Selected = true;
                            iRowIndex = 0;
                            return;
                        }

                        iRowIndex++;
                        gridviewCustom1.dataGridview.Rows[iRowIndex].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Starts one delete request for each selected row, passing the setting id from the cell
        /// named by the js.bta key. isClickable stays false and the grid stays disabled until the
        /// resulting reload completes.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if(isClickable)
            {
                isClickable = false;
                gridviewCustom1.Enabled = false;

                for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
                {
                    if (gridviewCustom1.dataGridview.Rows[i].Selected == true)
                    {
                        BackgroundWorker bgwDeleteMail = new BackgroundWorker();
                        bgwDeleteMail.DoWork += new DoWorkEventHandler(bgwDeleteMail_DoWork);
                        bgwDeleteMail.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDeleteMail_RunWorkerCompleted);
                        bgwDeleteMail.RunWorkerAsync(gridviewCustom1.dataGridview.Rows[i].Cells[js.bta(178461)].Value.ToString());
                    }
                }
            }

        }

        /// <summary>
        /// Runs on the worker thread; the id arrives as the RunWorkerAsync argument.
        /// </summary>
        private void bgwDeleteMail_DoWork(object sender, DoWorkEventArgs e)
        {
            string strSettingId = e.Argument as string;
            PIXAPIResponse httpResult = SpecifiedRateSettingAPI.cancelSetting(strSettingId);
            e.Result = httpResult;
        }

        /// <summary>
        /// On success, and on any other non-empty code, a message is shown and the list is
        /// reloaded, and the reload re-enables the controls. On the session code only the error is
        /// shown and isClickable is restored.
        /// </summary>
        private void bgwDeleteMail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PIXAPIResponse result = e.Result as PIXAPIResponse;

            // 正常時
            if (result.sCode == js.bta(178618))
            {
                AppCode.CommonUtility.ShowMessage(rm.GetString(js.bta(179648), _culInfo), null, rm.GetString(js.bta(179661), _culInfo), this);

                BackgroundWorker bgwMail = new BackgroundWorker();
                bgwMail.DoWork += new DoWorkEventHandler(bgwMail_DoWork);
                bgwMail.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMail_RunWorkerCompleted);
                bgwMail.RunWorkerAsync();
                gridviewCustom1.Focus();
            }
            // Session切れ
            else if (result.sCode == js.bta(179624))
            {
                AppCode.CommonUtility.ShowResponseError(_culInfo, result, this);
                isClickable = true;
            }
            //　予期せぬ異常、もしくは確認ダイアログ、その他リソースで置き換えできるエラーのため、一括出力とする
            else if (!result.sCode.Equals(string.Empty))
            {
                ResourceManager rmCMMSG = new ResourceManager(typeof(Languages.CMMSG));
                AppCode.CommonUtility.ShowMessage(rm.GetString(js.bta(179648), _culInfo), null, result.sMessage, this);

                BackgroundWorker bgwMail = new BackgroundWorker();
                bgwMail.DoWork += new DoWorkEventHandler(bgwMail_DoWork);
                bgwMail.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMail_RunWorkerCompleted);
                bgwMail.RunWorkerAsync();
                gridviewCustom1.Focus();
            }

            // Runs on every outcome, so the next Enter press starts from row 0 of the new list.
            firstPress = true;
        }

        /// <summary>
        /// Refreshes the mail settings synchronously on the UI thread before opening the add
        /// dialog. The add dialog is opened only when at least one of the two mail addresses is
        /// non-empty.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if(isClickable)
            {
                isClickable = false;

                PIXAPIResponse httpResult = MailSetting.Instance().UpdateData();
                if (httpResult.sCode == js.bta(179302))
                {
                    MailDelivery mailDelivery = MailSetting.Instance().MailDelivery;
                    if (!mailDelivery.MailSettingDto.mailAddress.Equals(string.Empty) || !mailDelivery.MailSettingDto.mobileMailAddress.Equals(string.Empty))
                    {
                        gridviewCustom1.Enabled = false;

                        // Shown modally, and only an OK result triggers a reload. Any other result
                        // re-enables the grid and Add directly.
                        HRSFX014001 f = new HRSFX014001();
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowInTaskbar = false;
                        f.ShowDialog(this);
                        if (f.DialogResult == DialogResult.OK)
                        {
                            BackgroundWorker bgwMail = new BackgroundWorker();
                            bgwMail.DoWork += new DoWorkEventHandler(bgwMail_DoWork);
                            bgwMail.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMail_RunWorkerCompleted);
                            bgwMail.RunWorkerAsync();
                            btnDel.Enabled = false;
                        }
                        else
                        {
                            isClickable = true;
                            gridviewCustom1.Enabled = true;
                        }

                        f.Dispose();
                        gridviewCustom1.Focus();
                        firstPress = true;
                    }
                    else
                    {
                        // A local manager over the same resource type as the field, used to show
                        // the message that no mail address is set.
                        ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX014000));
                        AppCode.CommonUtility.ShowMessage(this.Text, null, rm.GetString(js.bta(179279), _culInfo), this);
                        isClickable = true;
                    }
                }
                else if (httpResult.sCode.Equals(js.bta(179260)))
                {
                    AppCode.CommonUtility.ShowResponseError(_culInfo, httpResult, this);
                    isClickable = true;
                }
                //　予期せぬ異常、もしくは確認ダイアログ、その他リソースで置き換えできるエラーのため、一括出力とする
                else if (!string.IsNullOrEmpty(httpResult.sCode))
                {
                    AppCode.CommonUtility.ShowMessage(this.Text, js.bta(179302), httpResult.sMessage, this);
                    isClickable = true;
                }
            }
        }

        /// <summary>
        /// A disabled child shows no tooltip of its own, so the panel's mouse move shows that
        /// child's tooltip text by hand. It appears 25 pixels below the cursor hotspot for 5
        /// seconds, once per control until the pointer leaves it.
        /// </summary>
        private void HRSFX014000_MouseMove(object sender, MouseEventArgs e)
        {
            Control childControl = panel1.GetChildAtPoint(e.Location);

            if (childControl != null)
            {
				if (!childControl.Enabled && currentToolTipControl == null)
				{
					String tooltipString = toolTip1.GetToolTip(childControl);
					int x = Cursor.Current.HotSpot.X;
					int y = Cursor.Current.HotSpot.Y + 25;
					toolTip1.Show(tooltipString, childControl, x, y, 5000);
					currentToolTipControl = childControl;
				}
			}
            else
            {
                // Leaving every child hides any tooltip shown by hand and clears the tracker, so
                // it can be shown again next time.
                if (currentToolTipControl != null)
                {
                    toolTip1.Hide(currentToolTipControl);
                }
                currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Leaving the panel or the form hides any tooltip shown by hand and clears the tracker.
        /// </summary>
        private void HRSFX014000_MouseLeave(object sender, EventArgs e)
        {
            if (currentToolTipControl != null)
            {
                toolTip1.Hide(currentToolTipControl);
            }
            currentToolTipControl = null;
        }

        /// <summary>
        /// Turning Active off and on again re-arms the tooltip so it appears again on each entry.
        /// </summary>
        private void buttonAdd_MouseEnter(object sender, EventArgs e)
        {
            if (showTooltip)
            {
                toolTip1.Active = false;
                toolTip1.Active = true;
            }
        }
        private void btnDel_MouseEnter(object sender, EventArgs e)
        {
            if (showTooltip)
            {
                toolTip1.Active = false;
                toolTip1.Active = true;
            }
        }

        /// <summary>
        /// Disposes the component container, which owns toolTip1, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel with Add, Delete, the grid and the count label, with Close below it.
        /// Delete starts disabled. The panel and the form both send MouseMove and MouseLeave to the
        /// same handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new CustomPanel();
            this.buttonAdd = new PCButton();
            this.gridviewCustom1 = new GridviewCustom(false, false);
            this.label1 = new Label();
            this.btnDel = new PCButton();
            this.btnClose = new PCButton();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.buttonAdd);
            this.panel1.Controls.Add(this.gridviewCustom1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Location = new Point(4, 5);
            this.panel1.Name = js.bta(179379);
            this.panel1.Size = new Size(814, 192);
            this.panel1.TabIndex = 0;
            this.panel1.MouseLeave += new EventHandler(this.HRSFX014000_MouseLeave);
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseMove += new MouseEventHandler(this.HRSFX014000_MouseMove);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = Color.Transparent;
            this.buttonAdd.Location = new Point(3, 2);
            this.buttonAdd.Name = js.bta(179347);
            this.buttonAdd.ReadOnly = false;
            this.buttonAdd.Size = new Size(39, 21);
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.TabStop = false;
            this.buttonAdd.Text = null;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonAdd.MouseEnter += new EventHandler(this.buttonAdd_MouseEnter);
            // 
            // gridviewCustom1
            // 
            this.gridviewCustom1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridviewCustom1.Location = new Point(4, 27);
            this.gridviewCustom1.Name = js.bta(179330);
            this.gridviewCustom1.PreventUpdate = false;
            this.gridviewCustom1.Size = new Size(806, 161);
            this.gridviewCustom1.SortFlag = 1;
            this.gridviewCustom1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(771, 8);
            this.label1.Name = js.bta(177010);
            this.label1.Size = new Size(0, 12);
            this.label1.TabIndex = 2;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = Color.Transparent;
            this.btnDel.Enabled = false;
            this.btnDel.Location = new Point(45, 2);
            this.btnDel.Name = js.bta(177017);
            this.btnDel.ReadOnly = false;
            this.btnDel.Size = new Size(39, 21);
            this.btnDel.TabIndex = 10;
            this.btnDel.TabStop = false;
            this.btnDel.Text = null;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.btnDel.MouseEnter += new EventHandler(this.btnDel_MouseEnter);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(370, 201);
            this.btnClose.Name = js.bta(176992);
            this.btnClose.ReadOnly = false;
            this.btnClose.Size = new Size(79, 21);
            this.btnClose.TabIndex = 10;
            this.btnClose.TabStop = false;
            this.btnClose.Text = js.bta(176981);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // HRSFX014000
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(822, 225);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = js.bta(176989);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = js.bta(176989);
            this.Load += new EventHandler(this.HRSFX014000_Load);
            this.MouseLeave += new EventHandler(this.HRSFX014000_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.HRSFX014000_MouseMove);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
