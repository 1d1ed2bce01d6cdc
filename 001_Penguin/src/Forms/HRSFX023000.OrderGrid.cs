/*
 * Keeps two order grids of the form consistent in look and state. dataGridview_CellFormatting
 * styles gridviewCustom1 by column name. Currency-pair cells take their style from per-pair
 * settings, two columns get a decimal format taken from another cell in the same row, and four
 * value columns are coloured by sign. InitGridviewComponent2 builds gridviewCustom2 with 26
 * columns and attaches its handlers, including the index-based dataGridview2_CellFormatting and a
 * double-click path into ChangeCloseOrder. Mouse-up on gridviewCustom2 copies row selection into
 * m_cbState1, and buttonStatusDGV2 is re-run after mouse and key actions.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using Penguin.Data;
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
namespace Penguin.Forms
{
	public partial class HRSFX023000 : MDIForm
	{
		/// <summary>
		/// Unselects each selected row of gridviewCustom1 and also writes false into a column of
		/// the row's bound DataRowView, so the bound data's flag matches what is shown. Every
		/// selected row must be bound to a DataRowView, because the cast throws for any other bound
		/// type.
		/// </summary>
		private void ClearSelectionInPositionDGV()
		{
			foreach (DataGridViewRow dataGridViewRow in this.gridviewCustom1.dataGridview.SelectedRows)
			{
				dataGridViewRow.Selected = false;
				((DataRowView)dataGridViewRow.DataBoundItem)[js.bta(141590)] = false;
			}
		}
		/// <summary>
		/// Picks a style by column Name rather than index, so this handler still works if
		/// gridviewCustom1's columns are reordered. Each matched branch returns early, and any
		/// column that matches no branch falls through to the common colour at the end.
		/// </summary>
		private void dataGridview_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			string name = this.gridviewCustom1.dataGridview.Columns[e.ColumnIndex].Name;
			if (name == js.bta(141745))
			{
				// The predicate calls e.Value.ToString(), so this branch assumes the cell holds a
				// value. When no pair's SymbolText equals the cell text, currencyPair is null and
				// the fallback after this block applies.
				CURRENCYPAIR currencyPair = CurencyPairs.Instance().Master.Find((CURRENCYPAIR cur) => cur.SymbolText == e.Value.ToString());
				FontStyle fontStyle = FontStyle.Regular;
				if (currencyPair != null)
				{
					if (currencyPair.IsChangeTextColor)
					{
						// The chained assignment gives ForeColor and SelectionForeColor the same
						// pair colour, so a selected row keeps that pair's custom text colour.
						e.CellStyle.SelectionForeColor = (e.CellStyle.ForeColor = currencyPair.ColorTextColor);
					}
					else
					{
						e.CellStyle.ForeColor = this.currencyPairsTextColor;
						// When ProgramVariant.Current is 2, the selected text takes
						// ThemeStore.GetInstance().SelectedCurrencyPairTextColor rather than the default pair colour.
						e.CellStyle.SelectionForeColor = ((ProgramVariant.Current != ProgramVariant.Numbers.Second) ? this.currencyPairsTextColor : ThemeStore.GetInstance().SelectedCurrencyPairTextColor);
					}
					// BackColor is only overridden when the pair asks for it. Otherwise the grid's
					// default background stays.
					if (currencyPair.IsChangeBackgroundColor)
					{
						e.CellStyle.BackColor = currencyPair.ColorBackgroundColor;
					}
					// Bold wins over italic: a pair with both flags set shows Bold only, and a
					// pair with neither set shows Regular.
					if (currencyPair.IsBold)
					{
						fontStyle = FontStyle.Bold;
					}
					else if (currencyPair.IsItalic)
					{
						fontStyle = FontStyle.Italic;
					}
					// Builds a new Font from the cell's current font with only the chosen style.
					// For example, a bold base font becomes regular for a pair with neither flag
					// set.
					e.CellStyle.Font = new Font(e.CellStyle.Font, fontStyle);
					return;
				}
				// Symbols missing from the master list get the same text colours as a pair without
				// its own colour, but their font and background are left unchanged.
				e.CellStyle.ForeColor = this.currencyPairsTextColor;
				e.CellStyle.SelectionForeColor = ((ProgramVariant.Current != ProgramVariant.Numbers.Second) ? this.currencyPairsTextColor : ThemeStore.GetInstance().SelectedCurrencyPairTextColor);
				return;
			}
			// These two columns take their number of decimals from another cell in the same row,
			// so precision can differ from row to row.
			if (name == js.bta(141697) || name == js.bta(141416))
			{
				int decimalPlaces = 0;
				// Format is changed only when that cell is non-null and parses as an int.
				// Otherwise the column's existing format stays. For example, "3" gives the fixed
				// prefix followed by three '0' characters, and "0" gives the prefix alone. A
				// negative value would make new string throw ArgumentOutOfRangeException.
				if (this.gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[js.bta(141548)].Value != null && int.TryParse(this.gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[js.bta(141548)].Value.ToString(), out decimalPlaces))
				{
					e.CellStyle.Format = js.bta(142358) + new string('0', decimalPlaces);
				}
				e.CellStyle.ForeColor = this.commonTextColor;
				// When ProgramVariant.Current is 2, SelectionForeColor is not set here, so the grid's own
				// selection colour stays in effect.
				if (ProgramVariant.Current != ProgramVariant.Numbers.Second)
				{
					e.CellStyle.SelectionForeColor = this.commonTextColor;
				}
				return;
			}
			// Four signed-value columns are coloured by the sign of the cell's number.
			if (name == js.bta(141388) || name == js.bta(141345) || name == js.bta(141334) || name == js.bta(141323))
			{
				double numericValue;
				// double.TryParse uses the current culture. Empty or non-numeric cells fail the
				// parse and get commonTextColor instead of a sign colour.
				if (e.Value != null && double.TryParse(e.Value.ToString(), out numericValue))
				{
					// For example, 12.5 gets plusValueTextColor, 0 and -0.0 get zeroValueTextColor
					// (-0.0 == 0.0 is true), and -0.3 gets minusValueTextColor.
					if (numericValue > 0.0)
					{
						e.CellStyle.ForeColor = this.plusValueTextColor;
					}
					else if (numericValue == 0.0)
					{
						e.CellStyle.ForeColor = this.zeroValueTextColor;
					}
					else
					{
						e.CellStyle.ForeColor = this.minusValueTextColor;
					}
				}
				else
				{
					e.CellStyle.ForeColor = this.commonTextColor;
				}
				// Outside the Second variant, a selected cell shows the same sign colour as an
				// unselected one. In the Second variant the grid's selection colour is used.
				if (ProgramVariant.Current != ProgramVariant.Numbers.Second)
				{
					e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
				}
				return;
			}
			// Default for every column not handled above.
			e.CellStyle.ForeColor = this.commonTextColor;
			if (ProgramVariant.Current != ProgramVariant.Numbers.Second)
			{
				e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
			}
		}
		/// <summary>
		/// Must run before gridviewCustom2 gets a DataSource, because DataGridView throws when
		/// ColumnCount is set on a bound grid. The checkbox column is added first. Setting
		/// ColumnCount to 26 then adds 25 text columns after it, so the checkbox column is index 0
		/// and indexes 1–25 are the new columns configured below.
		/// </summary>
		private void InitGridviewComponent2()
		{
			// Header texts come from the Languages.HRSFX021001 resources in _culInfo. Most columns
			// use one key for the resource lookup, the DataPropertyName and the Name, so handlers
			// can find a cell by the same key.
			ResourceManager resourceManager = new ResourceManager(typeof(Languages.HRSFX021001));
			DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
			this.m_cbHeader2 = new DatagridViewCheckBoxHeaderCell();
			dataGridViewCheckBoxColumn.HeaderCell = this.m_cbHeader2;
			dataGridViewCheckBoxColumn.Width = 20;
			dataGridViewCheckBoxColumn.CellTemplate = new DataGridViewCheckBoxCell();
			// The checkbox cells use the header background for both normal and selected states, so
			// selecting a row does not change this column's colour.
			dataGridViewCheckBoxColumn.CellTemplate.Style.BackColor = this.gridviewCustom2.dataGridview.ColumnHeadersDefaultCellStyle.BackColor;
			dataGridViewCheckBoxColumn.CellTemplate.Style.SelectionBackColor = this.gridviewCustom2.dataGridview.ColumnHeadersDefaultCellStyle.BackColor;
			this.gridviewCustom2.dataGridview.Columns.Add(dataGridViewCheckBoxColumn);
			// Clicks on the header checkbox go to cbHeader2_OnCheckBoxClicked, separately from the
			// grid's own CellClick.
			this.m_cbHeader2.OnCheckBoxClicked += new CheckBoxClickedHandler(this.cbHeader2_OnCheckBoxClicked);
			this.gridviewCustom2.dataGridview.AutoGenerateColumns = false;
			this.gridviewCustom2.dataGridview.ColumnCount = 26;
			this.gridviewCustom2.dataGridview.Columns[0].Name = string.Empty;
			this.gridviewCustom2.dataGridview.Columns[1].DataPropertyName = js.bta(139881);
			this.gridviewCustom2.dataGridview.Columns[1].HeaderText = resourceManager.GetString(js.bta(139881), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[1].Name = js.bta(139881);
			this.gridviewCustom2.dataGridview.Columns[1].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[1].Width = 130;
			this.gridviewCustom2.dataGridview.Columns[2].HeaderText = resourceManager.GetString(js.bta(139803), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[2].DataPropertyName = js.bta(139803);
			this.gridviewCustom2.dataGridview.Columns[2].Name = js.bta(139803);
			this.gridviewCustom2.dataGridview.Columns[2].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[3].HeaderText = resourceManager.GetString(js.bta(139952), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[3].DataPropertyName = js.bta(139952);
			this.gridviewCustom2.dataGridview.Columns[3].Name = js.bta(139952);
			this.gridviewCustom2.dataGridview.Columns[3].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Column 3's colours are set on both its DefaultCellStyle and its CellTemplate by
			// chained assignment. dataGridview2_CellFormatting still overrides them per cell.
			this.gridviewCustom2.dataGridview.Columns[3].DefaultCellStyle.ForeColor = (this.gridviewCustom2.dataGridview.Columns[3].CellTemplate.Style.ForeColor = this.currencyPairsTextColor);
			this.gridviewCustom2.dataGridview.Columns[3].DefaultCellStyle.SelectionForeColor = (this.gridviewCustom2.dataGridview.Columns[3].CellTemplate.Style.SelectionForeColor = ThemeStore.GetInstance().SelectedCurrencyPairTextColor);
			this.gridviewCustom2.dataGridview.Columns[4].HeaderText = resourceManager.GetString(js.bta(139964), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[4].DataPropertyName = js.bta(139964);
			this.gridviewCustom2.dataGridview.Columns[4].Name = js.bta(139964);
			this.gridviewCustom2.dataGridview.Columns[4].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[4].Width = 140;
			// Column 5 is replaced by an image column at the same index, so the index-based layout
			// used elsewhere stays valid. Its header resource key differs from the key used for
			// its DataPropertyName and Name.
			this.gridviewCustom2.dataGridview.Columns.RemoveAt(5);
			this.gridviewCustom2.dataGridview.Columns.Insert(5, new DataGridViewImageColumn());
			this.gridviewCustom2.dataGridview.Columns[5].HeaderText = resourceManager.GetString(js.bta(139944), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[5].DataPropertyName = js.bta(139924);
			this.gridviewCustom2.dataGridview.Columns[5].Name = js.bta(139924);
			this.gridviewCustom2.dataGridview.Columns[5].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[5].Width = 50;
			this.gridviewCustom2.dataGridview.Columns[6].HeaderText = resourceManager.GetString(js.bta(139905), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[6].DataPropertyName = js.bta(139905);
			this.gridviewCustom2.dataGridview.Columns[6].Name = js.bta(139905);
			this.gridviewCustom2.dataGridview.Columns[6].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[7].HeaderText = resourceManager.GetString(js.bta(139917), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[7].DataPropertyName = js.bta(139917);
			this.gridviewCustom2.dataGridview.Columns[7].Name = js.bta(139917);
			this.gridviewCustom2.dataGridview.Columns[7].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[7].Width = 50;
			this.gridviewCustom2.dataGridview.Columns[8].HeaderText = resourceManager.GetString(js.bta(139641), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[8].DataPropertyName = js.bta(139641);
			this.gridviewCustom2.dataGridview.Columns[8].Name = js.bta(139641);
			this.gridviewCustom2.dataGridview.Columns[8].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[9].HeaderText = resourceManager.GetString(js.bta(139610), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[9].DataPropertyName = js.bta(139610);
			this.gridviewCustom2.dataGridview.Columns[9].Name = js.bta(139610);
			this.gridviewCustom2.dataGridview.Columns[9].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.gridviewCustom2.dataGridview.Columns[10].HeaderText = resourceManager.GetString(js.bta(139552), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[10].DataPropertyName = js.bta(139552);
			this.gridviewCustom2.dataGridview.Columns[10].Name = js.bta(139552);
			this.gridviewCustom2.dataGridview.Columns[10].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// Column 10's template ForeColor matches the colour dataGridview2_CellFormatting also
			// gives that column per cell.
			this.gridviewCustom2.dataGridview.Columns[10].CellTemplate.Style.ForeColor = this.plusValueTextColor;
			this.gridviewCustom2.dataGridview.Columns[11].HeaderText = resourceManager.GetString(js.bta(139528), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[11].DataPropertyName = js.bta(139528);
			this.gridviewCustom2.dataGridview.Columns[11].Name = js.bta(139528);
			this.gridviewCustom2.dataGridview.Columns[11].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.gridviewCustom2.dataGridview.Columns[11].Width = 80;
			this.gridviewCustom2.dataGridview.Columns[12].HeaderText = resourceManager.GetString(js.bta(139754), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[12].DataPropertyName = js.bta(139754);
			this.gridviewCustom2.dataGridview.Columns[12].Name = js.bta(139754);
			this.gridviewCustom2.dataGridview.Columns[12].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.gridviewCustom2.dataGridview.Columns[13].HeaderText = resourceManager.GetString(js.bta(139724), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[13].DataPropertyName = js.bta(139724);
			this.gridviewCustom2.dataGridview.Columns[13].Name = js.bta(139724);
			this.gridviewCustom2.dataGridview.Columns[13].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.gridviewCustom2.dataGridview.Columns[13].Width = 50;
			this.gridviewCustom2.dataGridview.Columns[14].HeaderText = resourceManager.GetString(js.bta(139710), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[14].DataPropertyName = js.bta(139710);
			this.gridviewCustom2.dataGridview.Columns[14].Name = js.bta(139710);
			this.gridviewCustom2.dataGridview.Columns[14].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[14].Width = 150;
			this.gridviewCustom2.dataGridview.Columns[15].HeaderText = resourceManager.GetString(js.bta(140826), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[15].DataPropertyName = js.bta(140826);
			this.gridviewCustom2.dataGridview.Columns[15].Name = js.bta(140826);
			this.gridviewCustom2.dataGridview.Columns[15].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[15].Width = 150;
			this.gridviewCustom2.dataGridview.Columns[16].HeaderText = resourceManager.GetString(js.bta(141049), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[16].DataPropertyName = js.bta(141049);
			this.gridviewCustom2.dataGridview.Columns[16].Name = js.bta(141049);
			this.gridviewCustom2.dataGridview.Columns[16].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[17].HeaderText = resourceManager.GetString(js.bta(154557), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[17].DataPropertyName = js.bta(154557);
			this.gridviewCustom2.dataGridview.Columns[17].Name = js.bta(154557);
			this.gridviewCustom2.dataGridview.Columns[17].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[17].Width = 150;
			this.gridviewCustom2.dataGridview.Columns[18].HeaderText = resourceManager.GetString(js.bta(154225), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[18].DataPropertyName = js.bta(154225);
			this.gridviewCustom2.dataGridview.Columns[18].Name = js.bta(154225);
			this.gridviewCustom2.dataGridview.Columns[18].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[19].HeaderText = resourceManager.GetString(js.bta(154195), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[19].DataPropertyName = js.bta(154195);
			this.gridviewCustom2.dataGridview.Columns[19].Name = js.bta(154195);
			this.gridviewCustom2.dataGridview.Columns[19].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.gridviewCustom2.dataGridview.Columns[20].HeaderText = resourceManager.GetString(js.bta(154179), this._culInfo);
			this.gridviewCustom2.dataGridview.Columns[20].DataPropertyName = js.bta(154179);
			this.gridviewCustom2.dataGridview.Columns[20].Name = js.bta(154179);
			this.gridviewCustom2.dataGridview.Columns[20].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[20].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Columns 20–25 are hidden. Columns 21–25 have no header text and only carry bound
			// values that can be read by Name.
			this.gridviewCustom2.dataGridview.Columns[20].Visible = false;
			this.gridviewCustom2.dataGridview.Columns[21].DataPropertyName = js.bta(154149);
			this.gridviewCustom2.dataGridview.Columns[21].Name = js.bta(154149);
			this.gridviewCustom2.dataGridview.Columns[21].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[21].Visible = false;
			this.gridviewCustom2.dataGridview.Columns[22].DataPropertyName = js.bta(154142);
			this.gridviewCustom2.dataGridview.Columns[22].Name = js.bta(154142);
			this.gridviewCustom2.dataGridview.Columns[22].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[22].Visible = false;
			this.gridviewCustom2.dataGridview.Columns[23].DataPropertyName = js.bta(154363);
			this.gridviewCustom2.dataGridview.Columns[23].Name = js.bta(154363);
			this.gridviewCustom2.dataGridview.Columns[23].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[23].Visible = false;
			this.gridviewCustom2.dataGridview.Columns[24].DataPropertyName = js.bta(154327);
			this.gridviewCustom2.dataGridview.Columns[24].Name = js.bta(154327);
			this.gridviewCustom2.dataGridview.Columns[24].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[24].Visible = false;
			this.gridviewCustom2.dataGridview.Columns[25].DataPropertyName = js.bta(154294);
			this.gridviewCustom2.dataGridview.Columns[25].Name = js.bta(154294);
			this.gridviewCustom2.dataGridview.Columns[25].ReadOnly = true;
			this.gridviewCustom2.dataGridview.Columns[25].Visible = false;
			// Applied after all 26 columns exist, so every column, including the hidden ones, gets
			// a minimum width of 15. The checkbox column's width of 20 is above that.
			for (int i = 0; i < this.gridviewCustom2.dataGridview.Columns.Count; i++)
			{
				this.gridviewCustom2.dataGridview.Columns[i].MinimumWidth = 15;
			}
			// Keeps the checkbox column at its fixed width.
			this.gridviewCustom2.dataGridview.Columns[0].Resizable = DataGridViewTriState.False;
			this.gridviewCustom2.dataGridview.IsChangeColumnHeaderColor = true;
			this.gridviewCustom2.dataGridview.CellClick += new DataGridViewCellEventHandler(this.gridviewCustom2_CellClick);
			this.gridviewCustom2.dataGridview.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridview2_CellMouseDoubleClick);
			this.gridviewCustom2.dataGridview.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.gridviewCustom2_RowStateChanged);
			this.gridviewCustom2.dataGridview.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridview_CellMousedown1);
			// Single and double header clicks go to the same handler, so a quick second click is
			// handled like the first.
			this.gridviewCustom2.dataGridview.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridview_ColumnHeaderMouseClick1);
			this.gridviewCustom2.dataGridview.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridview_ColumnHeaderMouseClick1);
			this.gridviewCustom2.dataGridview.Sorted += new EventHandler(this.dataGridview_Sorted1);
			this.gridviewCustom2.imagebutton.Click += new EventHandler(this.btnImageButton1_Click);
			this.gridviewCustom2.dataGridview.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.dataGridview_CellToolTipTextNeeded);
			this.gridviewCustom2.dataGridview.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dataGridview_CellMouseUp1);
			this.gridviewCustom2.dataGridview.KeyUp += new KeyEventHandler(this.dataGridview_KeyUp1);
			this.gridviewCustom2.dataGridview.UserKeyDown = true;
			this.gridviewCustom2.dataGridview.MouseDown += new MouseEventHandler(this.dataGridview_Mousedown1);
			this.gridviewCustom2.dataGridview.MouseUp += new MouseEventHandler(this.dataGridview_MouseUp1);
			this.gridviewCustom2.Paint += new PaintEventHandler(this.gridviewCustom2_Paint);
			this.gridviewCustom2.dataGridview.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dataGridview_CellMouseMove1);
			this.gridviewCustom2.dataGridview.CellMouseLeave += new DataGridViewCellEventHandler(this.dataGridview_CellMouseLeave1);
			this.gridviewCustom2.dataGridview.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridview_RowsAdded1);
			this.gridviewCustom2.dataGridview.MouseLeave += new EventHandler(this.dataGridview_MouseLeave1);
			// This grid uses dataGridview2_CellFormatting, which works by column index, not the
			// name-based handler used for gridviewCustom1.
			this.gridviewCustom2.dataGridview.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridview2_CellFormatting);
		}
		/// <summary>
		/// Acts only on a plain left double-click on a data row: RowIndex -1 is the header, and any
		/// held modifier key cancels. It then allows ChangeCloseOrder only when no entry in
		/// LstOrderSearch_Copy with the row's order id blocks it.
		/// </summary>
		private void dataGridview2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex <= -1 || e.Button != MouseButtons.Left || Control.ModifierKeys != Keys.None)
			{
				return;
			}
			// Compares a cell's text with 1.ToString(). The cell must hold a value, because
			// .Value.ToString() is called directly. Rows with any other value do nothing.
			if (this.gridviewCustom2.dataGridview.Rows[e.RowIndex].Cells[js.bta(153101)].Value.ToString().Equals(1.ToString()))
			{
				// Runs before the blocking check, so it also runs when the change is refused.
				this.setCheckboxHeaderComment1();
				bool canChangeOrder = true;
				string txtOrderId = this.gridviewCustom2.dataGridview.Rows[e.RowIndex].Cells[js.bta(153326)].Value.ToString();
				// Scans the copied order list and stops at the first blocking entry. Entries with
				// a different OrderId never block. For example, an entry with the same id,
				// OrderSubId "14" and type EXECUTION_CONDITION_6_VALUE stops the change, while the
				// same entry with OrderSubId "13" does not.
				using (System.Collections.Generic.IEnumerator<OrderSearch> enumerator = RawOrderList.Instance().LstOrderSearch_Copy.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						OrderSearch item = enumerator.Current;
						// An entry of type EXECUTION_CONDITION_13_VALUE blocks the change whatever
						// its sub id.
						if (txtOrderId == item.OrderId && item.OrderType == this.EXECUTION_CONDITION_13_VALUE)
						{
							canChangeOrder = false;
							break;
						}
						// Together with the next check, sub ids 11, 12, 14 and 15 block only when
						// combined with types 5, 6 or 7.
						if (txtOrderId == item.OrderId && (item.OrderSubId == 14.ToString() || item.OrderSubId == 15.ToString()) && (item.OrderType == this.EXECUTION_CONDITION_5_VALUE || item.OrderType == this.EXECUTION_CONDITION_6_VALUE || item.OrderType == this.EXECUTION_CONDITION_7_VALUE))
						{
							canChangeOrder = false;
							break;
						}
						if (txtOrderId == item.OrderId && (item.OrderSubId == 11.ToString() || item.OrderSubId == 12.ToString()) && (item.OrderType == this.EXECUTION_CONDITION_5_VALUE || item.OrderType == this.EXECUTION_CONDITION_6_VALUE || item.OrderType == this.EXECUTION_CONDITION_7_VALUE))
						{
							canChangeOrder = false;
							break;
						}
					}
				}
				if (!canChangeOrder)
				{
					return;
				}
				// Reached only when the scan found no blocking entry. The row index identifies the
				// order to change.
				this.ChangeCloseOrder(e.RowIndex);
			}
		}
		/// <summary>
		/// Uses fixed column indexes set by InitGridviewComponent2: 3 for the currency pair and 10
		/// for the plus-coloured column. Inserting or removing columns there would move these rules
		/// onto other columns.
		/// </summary>
		private void dataGridview2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex == 3)
			{
				// Same lookup, colour and font rules as the currency-pair branch of
				// dataGridview_CellFormatting, including Bold taking precedence over Italic and
				// the fallback when no pair matches.
				CURRENCYPAIR currencyPair = CurencyPairs.Instance().Master.Find((CURRENCYPAIR cur) => cur.SymbolText == e.Value.ToString());
				FontStyle fontStyle = FontStyle.Regular;
				if (currencyPair != null)
				{
					if (currencyPair.IsChangeTextColor)
					{
						e.CellStyle.SelectionForeColor = (e.CellStyle.ForeColor = currencyPair.ColorTextColor);
					}
					else
					{
						e.CellStyle.ForeColor = this.currencyPairsTextColor;
						e.CellStyle.SelectionForeColor = ((ProgramVariant.Current != ProgramVariant.Numbers.Second) ? this.currencyPairsTextColor : ThemeStore.GetInstance().SelectedCurrencyPairTextColor);
					}
					if (currencyPair.IsChangeBackgroundColor)
					{
						e.CellStyle.BackColor = currencyPair.ColorBackgroundColor;
					}
					if (currencyPair.IsBold)
					{
						fontStyle = FontStyle.Bold;
					}
					else if (currencyPair.IsItalic)
					{
						fontStyle = FontStyle.Italic;
					}
					e.CellStyle.Font = new Font(e.CellStyle.Font, fontStyle);
					return;
				}
				e.CellStyle.ForeColor = this.currencyPairsTextColor;
				e.CellStyle.SelectionForeColor = ((ProgramVariant.Current != ProgramVariant.Numbers.Second) ? this.currencyPairsTextColor : ThemeStore.GetInstance().SelectedCurrencyPairTextColor);
				return;
			}
			else
			{
				if (e.ColumnIndex == 10)
				{
					// Writes to the cell's own Style instead of e.CellStyle, so the colour is
					// stored on the cell and stays after this event.
					this.gridviewCustom2.dataGridview.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = this.plusValueTextColor;
				}
				else
				{
					this.gridviewCustom2.dataGridview.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = this.commonTextColor;
				}
				// In the Second variant, the cell's SelectionForeColor is left as it was.
				if (ProgramVariant.Current != ProgramVariant.Numbers.Second)
				{
					this.gridviewCustom2.dataGridview.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = this.gridviewCustom2.dataGridview.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor;
				}
				return;
			}
		}
		/// <summary>
		/// Re-evaluates button state through buttonStatusDGV2.
		/// </summary>
		private void dataGridview_UserDefineKeyDown1(object sender, EventArgs e)
		{
			this.buttonStatusDGV2();
		}
		private void dataGridview_RowsAdded1(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Every addition of rows clears gridviewCustom2's selection, so newly bound rows start
			// unselected.
			this.gridviewCustom2.dataGridview.ClearSelection();
		}
		private void dataGridview_CellMouseMove1(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The tooltip is shown only over the header cell of column 0, the checkbox column, and
			// only while m_enableTooltip is set. Moving anywhere else hides it and resets
			// m_bShowToolTip1.
			if (e.RowIndex == -1 && e.ColumnIndex == 0 && this.m_enableTooltip)
			{
				string toolTipText = this.m_rm.GetString(js.bta(152947), this._culInfo);
				// x and y are the cursor image's hot-spot offset. Show places the tip at that
				// offset, 20 pixels lower, relative to the grid, for 5000 ms.
				int x = Cursor.Current.HotSpot.X;
				int y = Cursor.Current.HotSpot.Y;
				// m_bShowToolTip1 makes Show run once per entry into the header cell. Later moves
				// inside the cell leave the visible tip alone.
				if (!this.m_bShowToolTip1)
				{
					this.toolTip1.Show(toolTipText, this.gridviewCustom2.dataGridview, x, y + 20, 5000);
					this.m_bShowToolTip1 = true;
					return;
				}
			}
			else
			{
				this.toolTip1.Hide(this.gridviewCustom2.dataGridview);
				this.m_bShowToolTip1 = false;
			}
		}
		/// <summary>
		/// Each repaint of gridviewCustom2 clears the selection first, then calls keppCboxState1
		/// and autoRowsSize in that order.
		/// </summary>
		private void gridviewCustom2_Paint(object sender, PaintEventArgs e)
		{
			this.gridviewCustom2.dataGridview.ClearSelection();
			this.keppCboxState1();
			this.autoRowsSize(this.gridviewCustom2.dataGridview);
		}
		private void dataGridview_CellMouseUp1(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.buttonStatusDGV2();
		}
		/// <summary>
		/// Mirrors the selection of every row into m_cbState1. The key is two cell values joined
		/// without a separator, so different pairs can produce the same key: "A1"+"2" and "A"+"12"
		/// both give "A12". Both cells must be non-null for every row.
		/// </summary>
		private void dataGridview_MouseUp1(object sender, MouseEventArgs e)
		{
			for (int i = 0; i < this.gridviewCustom2.dataGridview.Rows.Count; i++)
			{
				if (this.gridviewCustom2.dataGridview.Rows[i].Selected)
				{
					// Add runs only when the key is absent, so each selected row's key is stored
					// once, with value 1.
					if (!this.m_cbState1.Contains(this.gridviewCustom2.dataGridview.Rows[i].Cells[js.bta(152926)].Value.ToString() + this.gridviewCustom2.dataGridview.Rows[i].Cells[js.bta(152906)].Value.ToString()))
					{
						this.m_cbState1.Add(this.gridviewCustom2.dataGridview.Rows[i].Cells[js.bta(152926)].Value.ToString() + this.gridviewCustom2.dataGridview.Rows[i].Cells[js.bta(152906)].Value.ToString(), 1);
					}
				}
				else if (this.m_cbState1.Contains(this.gridviewCustom2.dataGridview.Rows[i].Cells[js.bta(152926)].Value.ToString() + this.gridviewCustom2.dataGridview.Rows[i].Cells[js.bta(152906)].Value.ToString()))
				{
					this.m_cbState1.Remove(this.gridviewCustom2.dataGridview.Rows[i].Cells[js.bta(152926)].Value.ToString() + this.gridviewCustom2.dataGridview.Rows[i].Cells[js.bta(152906)].Value.ToString());
				}
			}
			// Button state is refreshed after m_cbState1 is updated, so it sees the new selection.
			this.buttonStatusDGV2();
		}
	}
}
