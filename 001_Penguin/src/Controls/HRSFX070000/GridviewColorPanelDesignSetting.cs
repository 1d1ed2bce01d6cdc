/*
 * Builds a themed, scrollable grid in which each row pairs a localized title with an editable
 * color, for the one color-setting kind picked by the constructor. The constructor creates one
 * ColorSetting per known kind, and then setupControlsEN creates the rows, applies theme colors and
 * sorts the header and row bars into left and right column lists. Paint handlers on the two header
 * bars keep every row's column widths and positions in line with the header, and the scroll
 * handlers shift rows and header by each scroll delta. Callers copy edited colors back with
 * GetData and then persist them with Save.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;

namespace Penguin.Controls.HRSFX070000
{
	public class GridviewColorPanelDesignSetting : ControlBase
	{
		/// <summary>
		/// Number of color rows to build; each index must have a key in ColorSetting.colorKeys for
		/// this kind and a color in the matching setting.
		/// </summary>
		private int rows;

		/// <summary>
		/// Index of the edited setting kind, used both in colorSettingList and in
		/// ColorSetting.colorKeys and settingKindNames.
		/// </summary>
		private int kind;

		private int headerRightWidth;

		private int headerRight2Width;

		/// <summary>
		/// Left column width seen at the previous handled Mypanel_Paint, so the next one can
		/// compute how much the column changed.
		/// </summary>
		private int widthTemp1;

		/// <summary>
		/// Right column width seen at the previous MyPanel2_Paint, used the same way for the second
		/// column.
		/// </summary>
		private int widthTemp2;

		/// <summary>
		/// Set by Mypanel_Resize and cleared by Mypanel_Paint, so the left column's relayout runs
		/// once per resize instead of on every repaint.
		/// </summary>
		private bool IsResize1;

		private int GridviewLastHeight;

		private const int HEIGHT_ROW = 23;

		private List<RowPanel> lstRow = new List<RowPanel>();

		private List<Control> lstRowControl;

		/// <summary>
		/// MyPanelBar children of the rows that are exactly 180 wide (left column); the right list
		/// holds the other bars, matched to rows by index.
		/// </summary>
		private List<Control> lstRowLeftControl;

		private List<Control> lstRowRightControl;

		private List<Control> lstHeaderControl;

		private List<Control> lstHeaderLeftControl;

		private List<Control> lstHeaderRightControl;

		private List<ColorSetting> colorSettingList;

		private ResourceManager rm;

		private CultureInfo _culInfo;

		private IContainer components;

		private CustomGroupBox customGroupBoxOutline;

		private PCButton btnDefaultValue;

		private Panel panelVScrollbar;

		private VScrollBar vScrollBar;

		private Panel panelContainer;

		private HScrollBar hScrollBar;

		private Panel panelHeader;

		public HeaderPanel headerPanel;

		/// <summary>
		/// Builds one ColorSetting per entry of settingKindNames, so colorSettingList can be
		/// indexed by kind, and only then creates the controls and rows that read from it.
		/// </summary>
		public GridviewColorPanelDesignSetting(int rows, int kind, ResourceManager rma, CultureInfo cl)
		{
			this.rm = rma;
			this._culInfo = cl;
			this.colorSettingList = new List<ColorSetting>();
			for (int i = 0; i < ColorSetting.settingKindNames.Length; i = i + 1)
			{
				ColorSetting item = new ColorSetting((ColorSetting.ColorSettingKindEnum)i);
				this.colorSettingList.Add(item);
			}
			this.rows = rows;
			this.kind = kind;
			this.InitializeComponent();
			this.setupControlsEN();
		}

		/// <summary>
		/// Looks up the localized title of a row through the resource key for this kind and row
		/// index.
		/// </summary>
		private string getTitleRow(int row)
		{
			return this.rm.GetString(ColorSetting.colorKeys[this.kind][row], this._culInfo);
		}

		/// <summary>
		/// Order matters here: InitRowPanel must run before InitListControl, because the column
		/// lists are gathered from lstRow. The header bar handlers are attached last, once those
		/// lists exist.
		/// </summary>
		private void setupControlsEN()
		{
			this.btnDefaultValue.Text = this.rm.GetString(js.bta(240040), this._culInfo);
			if (Workspace.TooltipVisible)
			{
				ToolTip toolTip = new ToolTip();
				string toolTipString = this.rm.GetString(js.bta(240003), this._culInfo);
				toolTip.SetToolTip(this.btnDefaultValue, toolTipString);
			}
			this.customGroupBoxOutline.Text = this.rm.GetString(ColorSetting.settingKindNames[this.kind], this._culInfo);
			this.headerPanel.HeaderText1 = this.rm.GetString(js.bta(239738), this._culInfo);
			this.headerPanel.HeaderText2 = this.rm.GetString(js.bta(239701), this._culInfo);
			this.InitRowPanel();
			this.SetThemes();
			this.InitListControl();
			// A quarter of the container per page, e.g. 336 / 4 = 84 pixels for the vertical bar
			// at the designer height.
			this.hScrollBar.LargeChange = this.panelContainer.Width / 4;
			this.vScrollBar.LargeChange = this.panelContainer.Height / 4;
			this.panelVScrollbar.BorderStyle = BorderStyle.None;
			this.panelVScrollbar.Paint += new PaintEventHandler(this.panel1_Paint);
			this.panelHeader.BorderStyle = BorderStyle.None;
			this.panelHeader.Paint += new PaintEventHandler(this.panelHeader_Paint);
			this.panelContainer.BorderStyle = BorderStyle.None;
			this.panelContainer.Paint += new PaintEventHandler(this.PanelContainer_Paint);
			// Seeds the baseline that Mypanel_Paint subtracts from to find how far the left column
			// changed.
			this.widthTemp1 = this.headerRightWidth;
			this.GridviewLastHeight = this.Height;
			this.headerPanel.Mypanel.Resize += new EventHandler(this.Mypanel_Resize);
			this.headerPanel.MyPanel2.Resize += new EventHandler(this.MyPanel2_Resize);
			this.headerPanel.Mypanel.Paint += new PaintEventHandler(this.Mypanel_Paint);
			this.headerPanel.MyPanel2.Paint += new PaintEventHandler(this.MyPanel2_Paint);
		}

		/// <summary>
		/// Rows alternate colors: even rows get RowBackColor with an AlternatingRowBackColor right
		/// border, and odd rows get the reverse. Row i is placed at y = 1 + 25 * i, so row 0 sits
		/// at 1 and row 1 at 26.
		/// </summary>
		private void InitRowPanel()
		{
			Color control = ThemeStore.GetInstance().RowBackColor;
			Color controlDark = ThemeStore.GetInstance().AlternatingRowBackColor;
			for (int i = 0; i < this.rows; i = i + 1)
			{
				RowPanel rowPanel = new RowPanel();
				rowPanel.BackColor = ThemeStore.GetInstance().RowBackColor;
				rowPanel.Text1 = this.getTitleRow(i);
				rowPanel.BackColor = ((i % 2 == 0) ? control : controlDark);
				rowPanel.BorderRight = ((i % 2 == 0) ? controlDark : control);
				rowPanel.ColorPanel = this.colorSettingList[kind].getColor(i);
				rowPanel.Location = new Point(1, 1 + 25 * i);
				this.lstRow.Add(rowPanel);
			}
			this.panelContainer.Controls.AddRange(this.lstRow.ToArray());
			this.updateColorLeftList();
		}

		/// <summary>
		/// Copies each row's current color back into the setting of this kind. Save does not read
		/// the rows, so call this first or edits are not saved.
		/// </summary>
		public void GetData()
		{
			for (int i = 0; i < this.rows; i = i + 1)
			{
				this.colorSettingList[this.kind].setColor(i, this.lstRow[i].ColorPanel);
			}
		}

		public void Save()
		{
			if (this.colorSettingList[this.kind] != null)
			{
				this.colorSettingList[this.kind].Save();
			}
		}

		/// <summary>
		/// Applies the current theme's common text color to the title label of every row.
		/// </summary>
		public void updateColorLeftList()
		{
			Color lSCommonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
			for (int i = 0; i < this.lstRow.Count; i = i + 1)
			{
				this.lstRow[i].setLabelColor(lSCommonTextColor);
			}
		}

		private void SetThemes()
		{
			this.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.customGroupBoxOutline.BorderColor = ThemeStore.GetInstance().BorderColor;
			this.customGroupBoxOutline.TextColor = ThemeStore.GetInstance().TextColor;
			this.panelHeader.BackColor = ThemeStore.GetInstance().HeaderBackColor;
			this.panelVScrollbar.BackColor = ThemeStore.GetInstance().HeaderBackColor;
			this.panelContainer.BackColor = ThemeStore.GetInstance().GridBackColor;
			this.BackColor = ThemeStore.GetInstance().WindowBackColor;
			this.btnDefaultValue.EnableFocus = true;
		}

		private void ShowVScrollBar()
		{
			if (this.lstRow.Count < 1)
			{
				return;
			}
			// Total height of the rows, e.g. 20 rows of 23 pixels is 460 against a 336 pixel
			// container.
			int num = this.rows * this.lstRow[0].Height;
			if (this.panelContainer.Height < num)
			{
				this.vScrollBar.Visible = true;
				this.vScrollBar.Enabled = true;
				int num2 = num - this.panelContainer.Height;
				// A WinForms scroll bar reaches at most Maximum - LargeChange + 1, so adding
				// LargeChange lets Value cover the overflow: 460 - 336 = 124, and with LargeChange
				// 84 the Maximum is 208.
				this.vScrollBar.Maximum = num2 + this.vScrollBar.LargeChange;
				return;
			}
			// When the rows fit, the bar stays visible but disabled. Because of this,
			// vScrollBar_VisibleChanged is not triggered from here, so the rows are moved back
			// by the current Value and Value is reset to 0.
			int num3 = this.vScrollBar.Value;
			foreach (RowPanel rowPanel in this.lstRow)
			{
				rowPanel.Location = new Point(rowPanel.Location.X, rowPanel.Location.Y + num3);
			}
			this.vScrollBar.Value = 0;
			this.vScrollBar.Visible = true;
			this.vScrollBar.Enabled = false;
		}

		/// <summary>
		/// Shows the horizontal bar only while the header is wider than the container, using the
		/// same Maximum = overflow + LargeChange rule. When it is hidden, Value goes back to 0.
		/// </summary>
		private void ShowHScrollBar()
		{
			if (this.headerPanel.Width > this.panelContainer.Width)
			{
				this.hScrollBar.Visible = true;
				int num = this.headerPanel.Width - this.panelContainer.Width;
				this.hScrollBar.Maximum = num + this.hScrollBar.LargeChange;
				return;
			}
			this.hScrollBar.Value = 0;
			this.hScrollBar.Visible = false;
		}

		/// <summary>
		/// Matches the exact runtime type, so subclasses of RowPanel are not collected.
		/// </summary>
		private List<Control> GetRowListControl(Control mainControl)
		{
			List<Control> list = new List<Control>();
			foreach (Control control in mainControl.Controls)
			{
				if (control.GetType() == typeof(RowPanel))
				{
					list.Add(control);
				}
			}
			return list;
		}

		private List<Control> GetHeaderListControl(Control mainControl)
		{
			List<Control> list = new List<Control>();
			foreach (Control control in mainControl.Controls)
			{
				if (control.GetType() == typeof(HeaderPanel))
				{
					list.Add(control);
				}
			}
			return list;
		}

		/// <summary>
		/// Splits the MyPanelBar children of each control by width: a bar exactly 180 wide goes to
		/// the first list and any other width to the second. Index i of each list matches row i
		/// only when every control holds one bar of each kind.
		/// </summary>
		private void GetControlPanel(List<Control> lst, out List<Control> lstTemp1, out List<Control> lstTemp2)
		{
			lstTemp1 = new List<Control>();
			lstTemp2 = new List<Control>();
			for (int i = 0; i < lst.Count; i = i + 1)
			{
				foreach (Control control in lst[i].Controls)
				{
					if (control.GetType() == typeof(MyPanelBar))
					{
						if (control.Width == 180)
						{
							lstTemp1.Add(control);
						}
						else
						{
							lstTemp2.Add(control);
						}
					}
				}
			}
		}

		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
		}

		/// <summary>
		/// Builds the row list from lstRow and the header list from headerPanel alone, then splits
		/// each into left and right column bars.
		/// </summary>
		private void InitListControl()
		{
			this.lstRowControl = new List<Control>();
			this.lstHeaderControl = new List<Control>();
			this.lstRowLeftControl = new List<Control>();
			this.lstRowRightControl = new List<Control>();
			this.lstHeaderLeftControl = new List<Control>();
			this.lstHeaderRightControl = new List<Control>();
			this.lstRowControl.AddRange(this.lstRow.ToArray());
			this.lstHeaderControl.Add(this.headerPanel);
			this.GetControlPanel(this.lstRowControl, out this.lstRowLeftControl, out this.lstRowRightControl);
			this.GetControlPanel(this.lstHeaderControl, out this.lstHeaderLeftControl, out this.lstHeaderRightControl);
		}

		private void GridviewColorPanel2_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Draws a border in the theme color; the height is reduced by one so the bottom edge falls
		/// inside the panel.
		/// </summary>
		private void PanelContainer_Paint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(ThemeStore.GetInstance().BorderColor))
			{
				Rectangle displayRectangle = this.panelContainer.DisplayRectangle;
				e.Graphics.DrawRectangle(pen, displayRectangle.Top, displayRectangle.Left, displayRectangle.Width, displayRectangle.Height - 1);
			}
		}

		private void MyPanel2_Resize(object sender, EventArgs e)
		{
		}

		private void Mypanel_Resize(object sender, EventArgs e)
		{
			this.IsResize1 = true;
		}

		/// <summary>
		/// Puts every row back at x = 1 and y = i * 23, full container width and 23 high, which
		/// undoes any vertical scroll offset.
		/// </summary>
		public void ReloadTable()
		{
			for (int i = 0; i < this.lstRow.Count; i++)
			{
				RowPanel rowPanel = this.lstRow[i];
				rowPanel.Size = new Size(this.panelContainer.Width, 23);
				if (i == 0)
				{
					rowPanel.Location = new Point(1, 0);
				}
				else
				{
					rowPanel.Location = new Point(1, i * 23);
				}
			}
		}

		/// <summary>
		/// Runs on each repaint of the right header bar. For example, if the column shrinks from
		/// 150 to 130, num is -20. When the header overflows, is scrolled, and its left edge would
		/// move past panelHeader, the header's right bar shrinks by 20 and the header and rows
		/// shift 20 to the right. Otherwise every row's right bar takes the new width and each row
		/// and the header take the two columns' combined width.
		/// </summary>
		private void MyPanel2_Paint(object sender, PaintEventArgs e)
		{
			this.headerRight2Width = this.headerPanel.widthTemp2;
			int num = this.headerRight2Width - this.widthTemp2;
			if (num < 0 && this.headerPanel.Width > this.panelContainer.Width)
			{
				if (this.headerPanel.Location.X + num < this.panelHeader.Left && this.hScrollBar.Value != 0)
				{
					this.lstHeaderRightControl[0].Width = this.lstHeaderRightControl[0].Width + num;
					this.headerPanel.Location = new System.Drawing.Point(this.headerPanel.Location.X - num, this.headerPanel.Location.Y);
					for (int i = 0; i < this.lstRowControl.Count; i = i + 1)
					{
						this.lstRowRightControl[i].Width = this.lstHeaderRightControl[0].Width;
						this.lstRowRightControl[i].Location = new System.Drawing.Point(this.lstHeaderRightControl[0].Location.X, this.lstRowRightControl[i].Location.Y);
						this.lstRowControl[i].Location = new System.Drawing.Point(this.lstRowControl[i].Location.X - num, this.lstRowControl[i].Location.Y);
					}
				}
				else
				{
					for (int j = 0; j < this.lstRowRightControl.Count; j = j + 1)
					{
						this.lstRowRightControl[j].Width = this.headerRight2Width;
						this.lstRowControl[j].Width = this.lstRowLeftControl[0].Width + this.lstRowRightControl[0].Width;
						this.lstHeaderControl[0].Width = this.lstRowLeftControl[0].Width + this.lstRowRightControl[0].Width;
					}
				}
			}
			else
			{
				for (int k = 0; k < this.lstRowRightControl.Count; k = k + 1)
				{
					this.lstRowRightControl[k].Width = this.headerRight2Width;
					this.lstRowControl[k].Width = this.lstRowLeftControl[0].Width + this.lstRowRightControl[0].Width;
					this.lstHeaderControl[0].Width = this.lstRowLeftControl[0].Width + this.lstRowRightControl[0].Width;
				}
			}
			// Width changes can make the header fit or overflow, so the horizontal bar is
			// re-evaluated before the new width becomes the baseline.
			this.ShowHScrollBar();
			this.widthTemp2 = this.headerRight2Width;
		}

		/// <summary>
		/// Does the left column's relayout only after a resize was flagged. A scrolled, overflowing
		/// header that shrinks is shifted right by the shrink amount, or pinned at x = 0 when that
		/// shift would not leave it left of zero. In every other case the header width and every
		/// row's left bar, right bar position and total width follow the new left width.
		/// </summary>
		private void Mypanel_Paint(object sender, PaintEventArgs e)
		{
			if (this.IsResize1)
			{
				this.IsResize1 = false;
				this.headerRightWidth = this.headerPanel.widthTemp;
				int num = this.headerRightWidth - this.widthTemp1;
				if (num < 0 && this.headerPanel.Width > this.panelContainer.Width && this.headerPanel.Location.X + num < this.panelHeader.Left && this.hScrollBar.Value != 0)
				{
					this.headerPanel.Width = this.headerRightWidth + this.lstHeaderRightControl[0].Width;
					if (this.headerPanel.Location.X - num < 0)
					{
						this.headerPanel.Location = new System.Drawing.Point(this.headerPanel.Location.X - num, this.headerPanel.Location.Y);
						for (int i = 0; i < this.lstRowControl.Count; i = i + 1)
						{
							this.lstRowRightControl[i].Location = new System.Drawing.Point(this.lstHeaderRightControl[0].Location.X, this.lstRowRightControl[i].Location.Y);
							this.lstRowLeftControl[i].Width = this.headerRightWidth;
							this.lstRowControl[i].Width = this.lstRowLeftControl[0].Width + this.lstRowRightControl[0].Width;
							this.lstRowControl[i].Location = new System.Drawing.Point(this.lstRowControl[i].Location.X - num, this.lstRowControl[i].Location.Y);
						}
					} 
					else
					{
						this.headerPanel.Location = new System.Drawing.Point(0, this.headerPanel.Location.Y);
						for (int j = 0; j < this.lstRowControl.Count; j = j + 1)
						{
							this.lstRowControl[j].Location = new System.Drawing.Point(0, this.lstRowControl[j].Location.Y);
						}
					}
				}
				else
				{
					this.headerPanel.Width = this.headerRightWidth + this.lstHeaderRightControl[0].Width;
					for (int k = 0; k < this.lstRowLeftControl.Count; k = k + 1)
					{
						this.lstRowLeftControl[k].Width = this.headerRightWidth;
						this.lstRowRightControl[k].Location = new System.Drawing.Point(this.lstRowLeftControl[k].Width + 1, this.lstRowRightControl[k].Location.Y);
						this.lstRowControl[k].Width = this.lstRowLeftControl[0].Width + this.lstRowRightControl[0].Width;
					}
				}
				this.ShowHScrollBar();
				this.widthTemp1 = this.headerRightWidth;
			}
		}

		private void panelHeader_Paint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(ThemeStore.GetInstance().BorderColor))
			{
				Rectangle displayRectangle = this.panelHeader.DisplayRectangle;
				e.Graphics.DrawRectangle(pen, displayRectangle.Top, displayRectangle.Left, displayRectangle.Width, displayRectangle.Height - 1);
			}
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(ThemeStore.GetInstance().BorderColor))
			{
				Rectangle displayRectangle = this.panelVScrollbar.DisplayRectangle;
				e.Graphics.DrawRectangle(pen, displayRectangle.Top, displayRectangle.Left, displayRectangle.Width - 1, displayRectangle.Height - 1);
			}
		}

		/// <summary>
		/// Puts the default color of each index, as returned by the setting, into the rows; the
		/// values reach the setting only through GetData.
		/// </summary>
		private void btnDefaultValue_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.rows; i = i + 1)
			{
				this.lstRow[i].ColorPanel = this.colorSettingList[this.kind].resetDefaultColorAtIndex(i);
			}
		}

		/// <summary>
		/// Moves every row by the scroll delta. For example, a scroll from 0 to 30 moves all rows
		/// up 30 pixels.
		/// </summary>
		private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			int num = e.NewValue - e.OldValue;
			foreach (Control control in this.lstRowControl)
			{
				control.Location = new System.Drawing.Point(control.Location.X, control.Location.Y - num);
			}
		}

		/// <summary>
		/// A visible horizontal bar takes space at the bottom of the container, so the vertical bar
		/// is shortened by its height. On hide, rows and header snap back to x = 0 because the
		/// horizontal offset no longer applies.
		/// </summary>
		private void hScrollBar1_VisibleChanged(object sender, EventArgs e)
		{
			if (this.hScrollBar.Visible)
			{
				this.vScrollBar.Size = new System.Drawing.Size(this.vScrollBar.Width, this.panelContainer.Height - this.hScrollBar.Height);
			}
			else
			{
				this.vScrollBar.Size = new System.Drawing.Size(this.vScrollBar.Width, this.panelContainer.Height);
				foreach (Control control in this.lstRowControl)
				{
					control.Location = new System.Drawing.Point(0, control.Location.Y);
				}
				this.headerPanel.Location = new System.Drawing.Point(0, this.headerPanel.Location.Y);
			}
		}

		/// <summary>
		/// Shifts the header along with the rows so the column headings stay over their columns.
		/// </summary>
		private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			int num = e.NewValue - e.OldValue;
			foreach (Control control in this.lstRowControl)
			{
				control.Location = new System.Drawing.Point(control.Location.X - num, control.Location.Y);
			}
			this.headerPanel.Location = new System.Drawing.Point(this.headerPanel.Location.X - num, this.lstHeaderControl[0].Location.Y);
		}

		/// <summary>
		/// Resizing the control changes the container height, so vertical overflow is checked
		/// again.
		/// </summary>
		private void GridviewColorPanel2_Resize(object sender, EventArgs e)
		{
			this.showScrollbar();
		}

		public void showScrollbar()
		{
			this.ShowVScrollBar();
		}

		/// <summary>
		/// When the vertical bar is hidden, its offset no longer applies, so the rows are laid out
		/// again from the top.
		/// </summary>
		private void vScrollBar_VisibleChanged(object sender, EventArgs e)
		{
			if (!this.vScrollBar.Visible)
			{
				this.ReloadTable();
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
		/// Nests the vertical-bar panel, the header panel and the row container inside the group
		/// box, and places the horizontal bar inside the container at its bottom, hidden at first.
		/// It also wires the scroll, visibility, click, load and resize handlers that drive the
		/// layout logic above.
		/// </summary>
		private void InitializeComponent()
		{
			this.customGroupBoxOutline = new CustomGroupBox();
			this.panelVScrollbar = new CustomPanel();
			this.vScrollBar = new VScrollBar();
			this.panelHeader = new CustomPanel();
			this.headerPanel = new HeaderPanel();
			this.panelContainer = new CustomPanel();
			this.hScrollBar = new HScrollBar();
			this.btnDefaultValue = new PCButton();
			this.customGroupBoxOutline.SuspendLayout();
			this.panelVScrollbar.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.panelContainer.SuspendLayout();
			base.SuspendLayout();
			this.customGroupBoxOutline.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.customGroupBoxOutline.BorderColor = Color.Black;
			this.customGroupBoxOutline.BorderSize = 1;
			this.customGroupBoxOutline.Controls.Add(this.panelVScrollbar);
			this.customGroupBoxOutline.Controls.Add(this.panelHeader);
			this.customGroupBoxOutline.Controls.Add(this.panelContainer);
			this.customGroupBoxOutline.Location = new Point(3, 3);
			this.customGroupBoxOutline.Name = js.bta(239647);
			this.customGroupBoxOutline.Size = new Size(290, 388);
			this.customGroupBoxOutline.TabIndex = 1;
			this.customGroupBoxOutline.TabStop = false;
			this.customGroupBoxOutline.Text = js.bta(239849);
			this.customGroupBoxOutline.TextColor = Color.Black;
			this.panelVScrollbar.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
			this.panelVScrollbar.Controls.Add(this.vScrollBar);
			this.panelVScrollbar.Location = new Point(265, 18);
			this.panelVScrollbar.Name = js.bta(239828);
			this.panelVScrollbar.Size = new Size(21, 362);
			this.panelVScrollbar.TabIndex = 1;
			this.vScrollBar.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
			this.vScrollBar.LargeChange = 50;
			this.vScrollBar.Location = new Point(2, 26);
			this.vScrollBar.Maximum = 200;
			this.vScrollBar.Name = js.bta(239812);
			this.vScrollBar.Size = new Size(18, 334);
			this.vScrollBar.SmallChange = 10;
			this.vScrollBar.TabIndex = 0;
			this.vScrollBar.VisibleChanged += new EventHandler(this.vScrollBar_VisibleChanged);
			this.vScrollBar.Scroll += new ScrollEventHandler(this.vScrollBar1_Scroll);
			this.panelHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.panelHeader.Controls.Add(this.headerPanel);
			this.panelHeader.Location = new Point(5, 18);
			this.panelHeader.Name = js.bta(239823);
			this.panelHeader.Size = new Size(263, 26);
			this.panelHeader.TabIndex = 1;
			this.headerPanel.HeaderText1 = js.bta(239803);
			this.headerPanel.HeaderText2 = js.bta(239776);
			this.headerPanel.Location = new Point(1, 1);
			this.headerPanel.Name = js.bta(239782);
			this.headerPanel.Size = new Size(262, 25);
			this.headerPanel.TabIndex = 0;
			this.panelContainer.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.panelContainer.BackColor = SystemColors.ControlText;
			this.panelContainer.Controls.Add(this.hScrollBar);
			this.panelContainer.Location = new Point(5, 44);
			this.panelContainer.Name = js.bta(239762);
			this.panelContainer.Size = new Size(263, 336);
			this.panelContainer.TabIndex = 0;
			this.hScrollBar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.hScrollBar.LargeChange = 20;
			this.hScrollBar.Location = new Point(0, 319);
			this.hScrollBar.Maximum = 62;
			this.hScrollBar.Name = js.bta(239745);
			this.hScrollBar.Size = new Size(263, 18);
			this.hScrollBar.SmallChange = 10;
			this.hScrollBar.TabIndex = 0;
			this.hScrollBar.Visible = false;
			this.hScrollBar.VisibleChanged += new EventHandler(this.hScrollBar1_VisibleChanged);
			this.hScrollBar.Scroll += new ScrollEventHandler(this.hScrollBar1_Scroll);
			this.btnDefaultValue.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnDefaultValue.BackColor = Color.Transparent;
			this.btnDefaultValue.Location = new Point(200, 397);
			this.btnDefaultValue.Name = js.bta(239756);
			this.btnDefaultValue.ReadOnly = false;
			this.btnDefaultValue.Size = new Size(90, 21);
			this.btnDefaultValue.TabIndex = 2;
			this.btnDefaultValue.Text = js.bta(241532);
			this.btnDefaultValue.UseVisualStyleBackColor = true;
			this.btnDefaultValue.Click += new EventHandler(this.btnDefaultValue_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this.btnDefaultValue);
			base.Controls.Add(this.customGroupBoxOutline);
			base.Name = js.bta(241477);
			base.Size = new Size(293, 420);
			base.Load += new EventHandler(this.GridviewColorPanel2_Load);
			base.Resize += new EventHandler(this.GridviewColorPanel2_Resize);
			this.customGroupBoxOutline.ResumeLayout(false);
			this.panelVScrollbar.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.panelContainer.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
