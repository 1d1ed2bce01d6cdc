/*
 * A settings panel for choosing which of sixteen trendline tools are shown and in what order, and
 * for editing eight palette colours. Every tool lives in one ArrayList of Item records, and the
 * order of that list is the display order. Each user action changes that list and then calls
 * RefreshItemForListboxes, which rebuilds both list boxes from it and resets the buttons.
 * ApplyLanguage must run first: it stores the culture, themes the panel, sets the captions and
 * loads the saved choices from the TrendlineToolDisplaySetting singleton. SaveSetting later writes
 * the displayed IDs and the swatch colours back to that singleton.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Data;
using Penguin.Forms;
using Penguin.Languages;
using OrderSetting = Penguin.Languages.OrderSetting;

namespace Penguin.Controls.ZALNETIX
{
	public class TrendlineToolSettingControl : ControlBase
	{
		/// <summary>
		/// One tool entry. ID is the resource key that is saved, Text is the localized caption
		/// shown to the user, and IsDisplay says which list box shows the entry. The list boxes
		/// hold only the caption strings, so every handler finds an Item again by comparing Text
		/// and takes the first match.
		/// </summary>
		internal class Item
		{
			private bool isDisplay;

			private string id;

			private string strText;

			public string ID
			{
				get
				{
					return id;
				}
				set
				{
					id = value;
				}
			}

			public bool IsDisplay
			{
				get
				{
					return isDisplay;
				}
				set
				{
					isDisplay = value;
				}
			}

			public string Text
			{
				get
				{
					return strText;
				}
				set
				{
					strText = value;
				}
			}

			public Item()
			{
				isDisplay = false;
			}
		}

		/// <summary>
		/// Culture passed to every ResourceManager.GetString call. It is set only in ApplyLanguage;
		/// before that it is null, and GetString then falls back to the current UI culture.
		/// </summary>
		private CultureInfo m_CulInfo;

		/// <summary>
		/// Master list of all Item entries for both list boxes. Hidden and displayed items are
		/// mixed in one sequence, so the displayed items' relative order here is the order shown
		/// and saved.
		/// </summary>
		private ArrayList lstItems;

		private IContainer components;

		private CustomGroupBox gbContent;

		private PCButton btnMoveToDisplay;

		private PCButton btnHideAll;

		private PCButton btnMoveToHide;

		private Label lblHide;

		private Label lblDisplay;

		private PCButton btnMoveDown;

		private PCButton btnMoveUp;

		private PCButton btnMoveTop;

		private PCButton btnMoveBottom;

		private PCButton btnDefaultItem;

		private PListBox lstHiddenItems;

		private PListBox lsDisplayItems;

		private PCButton btnResetPallletColorSetting;

		private Panel pnPalletColorSetting;

		private Label lblColorPalletSetting;

		private Panel pnPalletColor8;

		private Panel pnPalletColor4;

		private Panel pnPalletColor5;

		private Panel pnPalletColor6;

		private Panel pnPalletColor2;

		private Panel pnPalletColor7;

		private Panel pnPalletColor3;

		private Panel pnPalletColor1;

		private Color[] colorDefault = new Color[7]
		{
			Color.Black,
			Color.Red,
			Color.Black,
			Color.Black,
			Color.Black,
			Color.Black,
			Color.Yellow
		};

		private Color[] palletColorDefault = new Color[8]
		{
			Color.White,
			Color.Yellow,
			Color.Green,
			Color.Orange,
			Color.Violet,
			Color.Gray,
			Color.Pink,
			Color.Cyan
		};

		/// <summary>
		/// The sixteen resource keys that identify the tools. They serve as Item.ID values, as
		/// saved setting entries and as keys for looking up captions.
		/// </summary>
		private string[] lstName = new string[16]
		{
			js.bta(240945),
			js.bta(240906),
			js.bta(241127),
			js.bta(241090),
			js.bta(241080),
			js.bta(240656),
			js.bta(240853),
			js.bta(240822),
			js.bta(240785),
			js.bta(240781),
			js.bta(238437),
			js.bta(238429),
			js.bta(238383),
			js.bta(238534),
			js.bta(238504),
			js.bta(238495)
		};

		/// <summary>
		/// Upper limit on how many tools may be displayed at once. It is checked before hidden
		/// items are moved across, and it equals the number of keys in lstName.
		/// </summary>
		private int numberOfControls = 16;

		/// <summary>
		/// Both list boxes share the same measure and draw handlers. OwnerDrawVariable is required
		/// so that MeasureItem is raised for each row.
		/// </summary>
		public TrendlineToolSettingControl()
		{
			InitializeComponent();
			SetupPalletColor();
			lstItems = new ArrayList();
			lstHiddenItems.DrawMode = DrawMode.OwnerDrawVariable;
			lstHiddenItems.DrawItem += lstItems_DrawItem;
			lstHiddenItems.MeasureItem += lstItems_MeasureItem;
			lstHiddenItems.MouseDown += lstHiddenItems_MouseDown;
			lstHiddenItems.MouseDoubleClick += lstHiddenItems_MouseDoubleClick;
			lstHiddenItems.MouseUp += lstHiddenItems_MouseUp;
			lsDisplayItems.DrawMode = DrawMode.OwnerDrawVariable;
			lsDisplayItems.DrawItem += lstItems_DrawItem;
			lsDisplayItems.MeasureItem += lstItems_MeasureItem;
			lsDisplayItems.MouseDown += lsDisplayItems_MouseDown;
			lsDisplayItems.MouseDoubleClick += lsDisplayItems_MouseDoubleClick;
		}

		/// <summary>
		/// Gives each of the eight swatch panels a visible border and routes all of their clicks to
		/// one shared handler that edits the sender's colour.
		/// </summary>
		private void SetupPalletColor()
		{
			pnPalletColor1.BorderStyle = BorderStyle.FixedSingle;
			pnPalletColor1.Click += PnPalletColor_Click;
			pnPalletColor2.BorderStyle = BorderStyle.FixedSingle;
			pnPalletColor2.Click += PnPalletColor_Click;
			pnPalletColor3.BorderStyle = BorderStyle.FixedSingle;
			pnPalletColor3.Click += PnPalletColor_Click;
			pnPalletColor4.BorderStyle = BorderStyle.FixedSingle;
			pnPalletColor4.Click += PnPalletColor_Click;
			pnPalletColor5.BorderStyle = BorderStyle.FixedSingle;
			pnPalletColor5.Click += PnPalletColor_Click;
			pnPalletColor6.BorderStyle = BorderStyle.FixedSingle;
			pnPalletColor6.Click += PnPalletColor_Click;
			pnPalletColor7.BorderStyle = BorderStyle.FixedSingle;
			pnPalletColor7.Click += PnPalletColor_Click;
			pnPalletColor8.BorderStyle = BorderStyle.FixedSingle;
			pnPalletColor8.Click += PnPalletColor_Click;
		}

		/// <summary>
		/// Opens a colour dialog that starts at the clicked swatch's current colour and writes the
		/// new colour back only when the user presses OK. Any exception ends silently and leaves
		/// the swatch unchanged, and the finally block always disposes the dialog.
		/// </summary>
		private void PnPalletColor_Click(object sender, EventArgs e)
		{
			PColorDialog pColorDialog = new PColorDialog();
			try
			{
				pColorDialog.FullOpen = false;
				pColorDialog.Color = (sender as Panel).BackColor;
				// The dialog position comes from a 226x328 rectangle placed at the parent form's
				// location. ParentForm must therefore be a MasterForm when this runs.
				Point btnLocation = CommonUtility.GetDialogLocation((MasterForm)ParentForm, new Rectangle(ParentForm.Location, new Size(226, 328)), true);
				if (pColorDialog.ShowOnTopDialog(btnLocation) == DialogResult.OK)
				{
					(sender as Panel).BackColor = pColorDialog.Color;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				pColorDialog.Dispose();
			}
		}

		/// <summary>
		/// Resets only the eight swatch colours. The tool lists are left alone, and nothing is
		/// saved until SaveSetting runs.
		/// </summary>
		private void InitDefaultPalletColors()
		{
			pnPalletColor1.BackColor = Color.FromArgb(255, 255, 255);
			pnPalletColor2.BackColor = Color.FromArgb(255, 128, 64);
			pnPalletColor3.BackColor = Color.FromArgb(255, 255, 0);
			pnPalletColor4.BackColor = Color.FromArgb(0, 255, 0);
			pnPalletColor5.BackColor = Color.FromArgb(0, 255, 255);
			pnPalletColor6.BackColor = Color.FromArgb(128, 128, 255);
			pnPalletColor7.BackColor = Color.FromArgb(255, 0, 255);
			pnPalletColor8.BackColor = Color.FromArgb(128, 128, 128);
		}

		/// <summary>
		/// Same rule as the MouseDown handler, checked again once the selection is final. For
		/// example, with 14 tools displayed, selecting 2 hidden tools gives 16, which enables the
		/// button; selecting 3 gives 17, which disables it.
		/// </summary>
		private void lstHiddenItems_MouseUp(object sender, MouseEventArgs e)
		{
			if (lstHiddenItems.SelectedIndices.Count != 0 && lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count <= numberOfControls)
			{
				btnMoveToDisplay.Enabled = true;
			}
			else
			{
				btnMoveToDisplay.Enabled = false;
			}
		}

		/// <summary>
		/// A double-click on a displayed tool hides it. The item is removed from the master list
		/// and appended at its end, so among hidden tools it appears last.
		/// </summary>
		private void lsDisplayItems_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int index = lsDisplayItems.IndexFromPoint(e.Location);
			if (index != -1 && index < lsDisplayItems.Items.Count)
			{
				for (int i = 0; i < lstItems.Count; i++)
				{
					if (((Item)lstItems[i]).Text == lsDisplayItems.Items[index].ToString())
					{
						Item value = (Item)lstItems[i];
						value.IsDisplay = false;
						lstItems.RemoveAt(i);
						lstItems.Add(value);
						break;
					}
				}
				RefreshItemForListboxes(null);
			}
		}

		private void lstHiddenItems_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int index = lstHiddenItems.IndexFromPoint(e.Location);
			// A double-click on a hidden tool is ignored when the display list is already full.
			// Otherwise the tool is appended to the end of the master list, so it becomes the last
			// displayed tool.
			if (index != -1 && index < lstHiddenItems.Items.Count && lsDisplayItems.Items.Count < numberOfControls)
			{
				for (int i = 0; i < lstItems.Count; i++)
				{
					if (((Item)lstItems[i]).Text == lstHiddenItems.Items[index].ToString())
					{
						Item value = (Item)lstItems[i];
						value.IsDisplay = true;
						lstItems.RemoveAt(i);
						lstItems.Add(value);
						break;
					}
				}
				RefreshItemForListboxes(null);
			}
		}

		/// <summary>
		/// All five move and hide buttons depend on the display list having a selection.
		/// </summary>
		private void lsDisplayItems_MouseDown(object sender, MouseEventArgs e)
		{
			if (lsDisplayItems.SelectedIndices.Count > 0)
			{
				btnMoveBottom.Enabled = true;
				btnMoveTop.Enabled = true;
				btnMoveUp.Enabled = true;
				btnMoveDown.Enabled = true;
				btnMoveToHide.Enabled = true;
			}
			else
			{
				btnMoveBottom.Enabled = false;
				btnMoveTop.Enabled = false;
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;
				btnMoveToHide.Enabled = false;
			}
		}

		/// <summary>
		/// Recomputes button states after each rebuild. The rebuild clears both list boxes, so
		/// every selection is lost except the display rows that RefreshItemForListboxes selects
		/// again.
		/// </summary>
		private void EnableButton()
		{
			if (lsDisplayItems.SelectedIndices.Count > 0)
			{
				btnMoveBottom.Enabled = true;
				btnMoveTop.Enabled = true;
				btnMoveUp.Enabled = true;
				btnMoveDown.Enabled = true;
				btnMoveToHide.Enabled = true;
			}
			else
			{
				btnMoveBottom.Enabled = false;
				btnMoveTop.Enabled = false;
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;
				btnMoveToHide.Enabled = false;
			}
			if (lsDisplayItems.Items.Count <= numberOfControls && lsDisplayItems.SelectedIndices.Count > 0)
			{
				btnMoveToDisplay.Enabled = true;
			}
			else
			{
				btnMoveToDisplay.Enabled = false;
			}
			// Hide All needs at least one displayed tool.
			if (lsDisplayItems.Items.Count > 0)
			{
				btnHideAll.Enabled = true;
			}
			else
			{
				btnHideAll.Enabled = false;
			}
		}

		private void lstHiddenItems_MouseDown(object sender, MouseEventArgs e)
		{
			if (lstHiddenItems.SelectedIndices.Count != 0 && lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count <= numberOfControls)
			{
				btnMoveToDisplay.Enabled = true;
			}
			else
			{
				btnMoveToDisplay.Enabled = false;
			}
		}

		private void lstItems_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			// Fixed 20-pixel row height for both owner-drawn lists. The draw handler offsets the
			// text 5 pixels down inside this height.
			e.ItemHeight = 20;
		}

		private void lstItems_DrawItem(object sender, DrawItemEventArgs e)
		{
			// DrawItem can be raised with index -1, for example when the list is empty, and there
			// is no row to paint then.
			if (e.Index < 0)
			{
				return;
			}
			
			e.DrawBackground();
			e.DrawFocusRectangle();
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				// Selected rows use the theme's selection colour and all other rows are painted
				// white. The text is always drawn in black in the theme's normal font.
				e.Graphics.FillRectangle(new SolidBrush(ThemeManager.GetInstance().ListSelectedBackColor), e.Bounds);
			}
			else
			{
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
			}
			e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), ThemeManager.GetInstance().NormalFont, new SolidBrush(Color.Black), new PointF(e.Bounds.X, e.Bounds.Y + 5));
		}

		/// <summary>
		/// Required entry point. SetText ends by calling LoadData, so every call reloads the tool
		/// lists and colours from the saved settings and discards unsaved edits before the list
		/// boxes are rebuilt.
		/// </summary>
		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
			m_CulInfo = info;
			SetTheme();
			SetText();
			RefreshItemForListboxes(null);
		}

		public void SetSize(int width, int height)
		{
			Width = width;
			Height = height;
			// Only the group box width follows the new size, kept 10 pixels narrower than the
			// control. Its height is not changed.
			gbContent.Width = Width - 10;
		}

		public void SaveSetting()
		{
			// Both branches clear the stored list first. It is refilled with the IDs of displayed
			// items in master-list order, so the current display order is the order that gets
			// saved.
			if (lsDisplayItems.Items.Count > 0)
			{
				TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting.Clear();
				for (int i = 0; i < lstItems.Count; i++)
				{
					if (((Item)lstItems[i]).IsDisplay)
					{
						TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting.Add(((Item)lstItems[i]).ID);
					}
				}
			}
			else
			{
				TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting.Clear();
			}
			TrendlineToolDisplaySetting.Instance().PalletColor1 = pnPalletColor1.BackColor;
			TrendlineToolDisplaySetting.Instance().PalletColor2 = pnPalletColor2.BackColor;
			TrendlineToolDisplaySetting.Instance().PalletColor3 = pnPalletColor3.BackColor;
			TrendlineToolDisplaySetting.Instance().PalletColor4 = pnPalletColor4.BackColor;
			TrendlineToolDisplaySetting.Instance().PalletColor5 = pnPalletColor5.BackColor;
			TrendlineToolDisplaySetting.Instance().PalletColor6 = pnPalletColor6.BackColor;
			TrendlineToolDisplaySetting.Instance().PalletColor7 = pnPalletColor7.BackColor;
			TrendlineToolDisplaySetting.Instance().PalletColor8 = pnPalletColor8.BackColor;
		}

		private void SetText()
		{
			// Captions come from two resource sets: the group box, palette label and palette reset
			// button use one, and the list and move controls use the other.
			ResourceManager resourceManager = new ResourceManager(typeof(OrderSetting));
			ResourceManager commonLanguage = new ResourceManager(typeof(HRSFX011000));
			gbContent.Text = resourceManager.GetString(js.bta(238114), m_CulInfo);
			btnHideAll.Text = commonLanguage.GetString(js.bta(238334), m_CulInfo);
			btnMoveUp.Text = commonLanguage.GetString(js.bta(238316), m_CulInfo);
			btnMoveDown.Text = commonLanguage.GetString(js.bta(238319), m_CulInfo);
			btnMoveTop.Text = commonLanguage.GetString(js.bta(238292), m_CulInfo);
			btnMoveBottom.Text = commonLanguage.GetString(js.bta(238300), m_CulInfo);
			btnMoveToDisplay.Text = commonLanguage.GetString(js.bta(238279), m_CulInfo);
			btnMoveToHide.Text = commonLanguage.GetString(js.bta(238287), m_CulInfo);
			btnDefaultItem.Text = commonLanguage.GetString(js.bta(238260), m_CulInfo);
			lblHide.Text = commonLanguage.GetString(js.bta(238242), m_CulInfo);
			lblDisplay.Text = commonLanguage.GetString(js.bta(238234), m_CulInfo);
			lblColorPalletSetting.Text = resourceManager.GetString(js.bta(237938), m_CulInfo);
			btnResetPallletColorSetting.Text = resourceManager.GetString(js.bta(237915), m_CulInfo);
			LoadData();
		}

		private void SetTheme()
		{
			ColorModel colorModel = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
			// Replaces entries 1 to 3 of colorDefault with colours from the theme's colour model,
			// depending on the display mode. In mode 1, entries 2 and 3 change only when the theme
			// value is 1, and mode 3 changes only entry 1.
			if (AppConfig.ColorDisplayMode == 1)
			{
				colorDefault[1] = colorModel.LSMinusValueTextColor;
				if (Workspace.Parent.Theme == 1)
				{
					colorDefault[2] = colorModel.LSZeroValueTextColor;
					colorDefault[3] = colorModel.LSPlusValueTextColor;
				}
			}
			else if (AppConfig.ColorDisplayMode == 2)
			{
				colorDefault[1] = colorModel.LSMinusValueTextColor;
				colorDefault[2] = colorModel.LSZeroValueTextColor;
				colorDefault[3] = colorModel.LSPlusValueTextColor;
			}
			else if (AppConfig.ColorDisplayMode == 3)
			{
				colorDefault[1] = colorModel.LSMinusValueTextColor;
			}
			BackColor = ThemeManager.GetInstance().SettingBackColor;
			gbContent.BorderColor = ThemeManager.GetInstance().GroupBoxBorderColor;
			gbContent.TextColor = ThemeManager.GetInstance().NormalTextColor;
			lblHide.ForeColor = ThemeManager.GetInstance().NormalTextColor;
			lblDisplay.ForeColor = ThemeManager.GetInstance().NormalTextColor;
			lblColorPalletSetting.ForeColor = ThemeManager.GetInstance().NormalTextColor;
			btnHideAll.Font = ThemeManager.GetInstance().NormalFont;
			btnMoveUp.Font = ThemeManager.GetInstance().NormalFont;
			btnMoveDown.Font = ThemeManager.GetInstance().NormalFont;
			btnMoveTop.Font = ThemeManager.GetInstance().NormalFont;
			btnMoveBottom.Font = ThemeManager.GetInstance().NormalFont;
			btnMoveToDisplay.Font = ThemeManager.GetInstance().NormalFont;
			btnMoveToHide.Font = ThemeManager.GetInstance().NormalFont;
			btnDefaultItem.Font = ThemeManager.GetInstance().NormalFont;
			btnResetPallletColorSetting.Font = ThemeManager.GetInstance().NormalFont;
			lblColorPalletSetting.Font = ThemeManager.GetInstance().NormalFont;
		}

		
		/// <summary>
		/// Hidden tools are added first in lstName order, then displayed tools in saved order, so
		/// the saved order becomes the display order. Saved IDs are resource keys, and the text is
		/// localized with m_CulInfo. This replaces the contents of lstItems.
		/// </summary>
		private void LoadData()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
			lstItems.Clear();
			for (int i = 0; i < lstName.Length; i++)
			{
				if (!TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting.Contains(lstName[i]))
				{
					Item item = new Item();
					item.Text = resourceManager.GetString(lstName[i], m_CulInfo);
					item.IsDisplay = false;
					item.ID = lstName[i];
					lstItems.Add(item);
				}
			}
			for (int j = 0; j < TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting.Count; j++)
			{
				Item item2 = new Item();
				item2.Text = resourceManager.GetString(TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting[j].ToString(), m_CulInfo);
				item2.IsDisplay = true;
				item2.ID = TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting[j].ToString();
				lstItems.Add(item2);
			}
			// The swatches take their saved colours here, which overwrites any colour picked since
			// the last save.
			pnPalletColor1.BackColor = TrendlineToolDisplaySetting.Instance().PalletColor1;
			pnPalletColor2.BackColor = TrendlineToolDisplaySetting.Instance().PalletColor2;
			pnPalletColor3.BackColor = TrendlineToolDisplaySetting.Instance().PalletColor3;
			pnPalletColor4.BackColor = TrendlineToolDisplaySetting.Instance().PalletColor4;
			pnPalletColor5.BackColor = TrendlineToolDisplaySetting.Instance().PalletColor5;
			pnPalletColor6.BackColor = TrendlineToolDisplaySetting.Instance().PalletColor6;
			pnPalletColor7.BackColor = TrendlineToolDisplaySetting.Instance().PalletColor7;
			pnPalletColor8.BackColor = TrendlineToolDisplaySetting.Instance().PalletColor8;
		}

		/// <summary>
		/// Marks all sixteen tools as displayed in lstName order. It only appends, so the caller
		/// must clear lstItems first, as btnDefaultItem_Click does.
		/// </summary>
		private void InitDefaultListItem()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
			for (int i = 0; i < lstName.Length; i++)
			{
				Item item = new Item();
				item.Text = resourceManager.GetString(lstName[i], m_CulInfo);
				item.IsDisplay = true;
				item.ID = lstName[i];
				lstItems.Add(item);
			}
		}

		/// <summary>
		/// selectedIndex holds row positions within the display list. As each displayed item is
		/// added, its new row index (Count - 1) is looked up there, so the moved rows stay selected
		/// after the rebuild.
		/// </summary>
		private void RefreshItemForListboxes(ArrayList selectedIndex)
		{
			lstHiddenItems.Items.Clear();
			lsDisplayItems.Items.Clear();
			for (int i = 0; i < lstItems.Count; i++)
			{
				if (!((Item)lstItems[i]).IsDisplay)
				{
					lstHiddenItems.Items.Add(((Item)lstItems[i]).Text);
					continue;
				}
				lsDisplayItems.Items.Add(((Item)lstItems[i]).Text);
				if (selectedIndex != null && selectedIndex.Count > 0 && selectedIndex.IndexOf(lsDisplayItems.Items.Count - 1) >= 0)
				{
					lsDisplayItems.SetSelected(lsDisplayItems.Items.Count - 1, true);
				}
			}
			EnableButton();
		}

		/// <summary>
		/// The hidden list is not rebuilt until the end, so SelectedIndices still refer to the
		/// original rows throughout. Each chosen tool is appended to the master list in selection
		/// order, placing them after every displayed tool.
		/// </summary>
		private void btnMoveToDisplay_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lstHiddenItems.SelectedIndices.Count; i++)
			{
				for (int j = 0; j < lstItems.Count; j++)
				{
					if (((Item)lstItems[j]).Text == lstHiddenItems.Items[lstHiddenItems.SelectedIndices[i]].ToString())
					{
						Item value = (Item)lstItems[j];
						value.IsDisplay = true;
						lstItems.RemoveAt(j);
						lstItems.Add(value);
						break;
					}
				}
			}
			RefreshItemForListboxes(null);
		}

		private void btnMoveToHide_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
			{
				for (int j = 0; j < lstItems.Count; j++)
				{
					if (((Item)lstItems[j]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]].ToString())
					{
						Item value = (Item)lstItems[j];
						value.IsDisplay = false;
						lstItems.RemoveAt(j);
						lstItems.Add(value);
						break;
					}
				}
			}
			RefreshItemForListboxes(null);
		}

		/// <summary>
		/// Only the flags change, so the master-list order is kept and a later redisplay restores
		/// it.
		/// </summary>
		private void btnHideAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lstItems.Count; i++)
			{
				((Item)lstItems[i]).IsDisplay = false;
			}
			RefreshItemForListboxes(null);
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			// When the first row is among the selected rows, the whole selection stays put so that
			// the selected block keeps its shape.
			if (lsDisplayItems.SelectedIndices.Count > 0 && lsDisplayItems.SelectedIndices.Contains(0))
			{
				return;
			}
			// num records the master-list index of the most recent displayed item met before the
			// match. The match is reinserted there, jumping over any hidden items in between.
			// Example: [A shown, H hidden, B shown] with B selected gives num = 0 at A, and B is
			// inserted at index 0, giving [B, A, H].
			int num = -1;
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
			{
				for (int j = 0; j < lstItems.Count; j++)
				{
					if (((Item)lstItems[j]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]].ToString())
					{
						Item value = (Item)lstItems[j];
						lstItems.RemoveAt(j);
						if (num >= 0)
						{
							lstItems.Insert(num, value);
						}
						else
						{
							lstItems.Insert(j - 1, value);
						}
						arrayList.Add(lsDisplayItems.SelectedIndices[i] - 1);
						break;
					}
					if (((Item)lstItems[j]).IsDisplay)
					{
						num = j;
					}
				}
			}
			if (arrayList.Count > 0)
			{
				RefreshItemForListboxes(arrayList);
			}
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			// When the last row is among the selected rows, nothing moves.
			if (lsDisplayItems.SelectedIndices.Count > 0 && lsDisplayItems.SelectedIndices.Contains(lsDisplayItems.Items.Count - 1))
			{
				return;
			}
			ArrayList arrayList = new ArrayList();
			int num = -1;
			// Selected rows are handled from last to first and the master list is scanned
			// backwards. num therefore ends as the index of the nearest displayed item after the
			// match. Example: [A shown, H hidden, B shown] with A selected sets num = 2 at B.
			// Removing A leaves a count of 2, so A is appended, giving [H, B, A], and display row
			// 1 is selected.
			for (int num2 = lsDisplayItems.SelectedIndices.Count - 1; num2 >= 0; num2--)
			{
				for (int num3 = lstItems.Count - 1; num3 >= 0; num3--)
				{
					if (((Item)lstItems[num3]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[num2]].ToString())
					{
						Item value = (Item)lstItems[num3];
						lstItems.RemoveAt(num3);
						if (num < lstItems.Count)
						{
							lstItems.Insert(num, value);
						}
						else
						{
							lstItems.Add(value);
						}
						arrayList.Add(lsDisplayItems.SelectedIndices[num2] + 1);
						break;
					}
					if (((Item)lstItems[num3]).IsDisplay)
					{
						num = num3;
					}
				}
			}
			if (arrayList.Count > 0)
			{
				RefreshItemForListboxes(arrayList);
			}
		}

		private void btnMoveTop_Click(object sender, EventArgs e)
		{
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
			{
				for (int j = 0; j < lstItems.Count; j++)
				{
					if (((Item)lstItems[j]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]].ToString())
					{
						Item value = (Item)lstItems[j];
						lstItems.RemoveAt(j);
						// Each selected tool goes to master index 0, then 1, and so on. This keeps
						// their relative order, and they take the first display rows.
						lstItems.Insert(arrayList.Count, value);
						arrayList.Add(arrayList.Count);
						break;
					}
				}
			}
			if (arrayList.Count > 0)
			{
				RefreshItemForListboxes(arrayList);
			}
		}

		private void btnMoveBottom_Click(object sender, EventArgs e)
		{
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
			{
				for (int j = 0; j < lstItems.Count; j++)
				{
					if (((Item)lstItems[j]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]].ToString())
					{
						Item value = (Item)lstItems[j];
						lstItems.RemoveAt(j);
						lstItems.Add(value);
						// Appended items become the last displayed rows. For example, with 5 rows
						// and 2 selected, the rows selected after the move are 5-2=3 and 5-1=4.
						arrayList.Add(lsDisplayItems.Items.Count - (lsDisplayItems.SelectedIndices.Count - i));
						break;
					}
				}
			}
			if (arrayList.Count > 0)
			{
				RefreshItemForListboxes(arrayList);
			}
		}

		/// <summary>
		/// Restores the default list, with all tools displayed in lstName order. The palette
		/// colours are not touched.
		/// </summary>
		private void btnDefaultItem_Click(object sender, EventArgs e)
		{
			lstItems.Clear();
			InitDefaultListItem();
			RefreshItemForListboxes(null);
		}

		private void btnResetPallletColorSetting_Click(object sender, EventArgs e)
		{
			InitDefaultPalletColors();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The eight swatches are 30-pixel squares on a 31-pixel grid of four
		/// columns and two rows. The move, hide and show buttons start disabled until a selection
		/// enables them. Both lists allow multiple selection, which is why the handlers loop over
		/// SelectedIndices.
		/// </summary>
		private void InitializeComponent()
		{
			gbContent = new CustomGroupBox();
			btnResetPallletColorSetting = new Penguin.Controls.Components.PCButton();
			pnPalletColorSetting = new System.Windows.Forms.Panel();
			pnPalletColor8 = new System.Windows.Forms.Panel();
			pnPalletColor4 = new System.Windows.Forms.Panel();
			pnPalletColor5 = new System.Windows.Forms.Panel();
			pnPalletColor6 = new System.Windows.Forms.Panel();
			pnPalletColor2 = new System.Windows.Forms.Panel();
			pnPalletColor7 = new System.Windows.Forms.Panel();
			pnPalletColor3 = new System.Windows.Forms.Panel();
			pnPalletColor1 = new System.Windows.Forms.Panel();
			lblColorPalletSetting = new System.Windows.Forms.Label();
			btnDefaultItem = new Penguin.Controls.Components.PCButton();
			btnMoveDown = new Penguin.Controls.Components.PCButton();
			btnMoveUp = new Penguin.Controls.Components.PCButton();
			btnMoveTop = new Penguin.Controls.Components.PCButton();
			btnMoveBottom = new Penguin.Controls.Components.PCButton();
			lblDisplay = new System.Windows.Forms.Label();
			lsDisplayItems = new Penguin.Controls.Components.PListBox();
			lblHide = new System.Windows.Forms.Label();
			btnHideAll = new Penguin.Controls.Components.PCButton();
			btnMoveToHide = new Penguin.Controls.Components.PCButton();
			btnMoveToDisplay = new Penguin.Controls.Components.PCButton();
			lstHiddenItems = new Penguin.Controls.Components.PListBox();
			gbContent.SuspendLayout();
			pnPalletColorSetting.SuspendLayout();
			SuspendLayout();
			gbContent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			gbContent.BorderColor = System.Drawing.Color.Black;
			gbContent.BorderSize = 1;
			gbContent.Controls.Add(btnResetPallletColorSetting);
			gbContent.Controls.Add(pnPalletColorSetting);
			gbContent.Controls.Add(lblColorPalletSetting);
			gbContent.Controls.Add(btnDefaultItem);
			gbContent.Controls.Add(btnMoveDown);
			gbContent.Controls.Add(btnMoveUp);
			gbContent.Controls.Add(btnMoveTop);
			gbContent.Controls.Add(btnMoveBottom);
			gbContent.Controls.Add(lblDisplay);
			gbContent.Controls.Add(lsDisplayItems);
			gbContent.Controls.Add(lblHide);
			gbContent.Controls.Add(btnHideAll);
			gbContent.Controls.Add(btnMoveToHide);
			gbContent.Controls.Add(btnMoveToDisplay);
			gbContent.Controls.Add(lstHiddenItems);
			gbContent.Location = new System.Drawing.Point(3, 3);
			gbContent.Name = js.bta(238079);
			gbContent.Size = new System.Drawing.Size(734, 460);
			gbContent.TabIndex = 0;
			gbContent.TextColor = System.Drawing.Color.Black;
			btnResetPallletColorSetting.BackColor = System.Drawing.Color.Transparent;
			btnResetPallletColorSetting.Location = new System.Drawing.Point(541, 106);
			btnResetPallletColorSetting.Name = js.bta(238038);
			btnResetPallletColorSetting.ReadOnly = false;
			btnResetPallletColorSetting.Size = new System.Drawing.Size(103, 23);
			btnResetPallletColorSetting.TabIndex = 14;
			btnResetPallletColorSetting.Text = js.bta(238015);
			btnResetPallletColorSetting.UseVisualStyleBackColor = true;
			btnResetPallletColorSetting.Click += new System.EventHandler(btnResetPallletColorSetting_Click);
			pnPalletColorSetting.Controls.Add(pnPalletColor8);
			pnPalletColorSetting.Controls.Add(pnPalletColor4);
			pnPalletColorSetting.Controls.Add(pnPalletColor5);
			pnPalletColorSetting.Controls.Add(pnPalletColor6);
			pnPalletColorSetting.Controls.Add(pnPalletColor2);
			pnPalletColorSetting.Controls.Add(pnPalletColor7);
			pnPalletColorSetting.Controls.Add(pnPalletColor3);
			pnPalletColorSetting.Controls.Add(pnPalletColor1);
			pnPalletColorSetting.Location = new System.Drawing.Point(519, 39);
			pnPalletColorSetting.Name = js.bta(237759);
			pnPalletColorSetting.Size = new System.Drawing.Size(125, 61);
			pnPalletColorSetting.TabIndex = 13;
			pnPalletColor8.BackColor = System.Drawing.SystemColors.Control;
			pnPalletColor8.Location = new System.Drawing.Point(93, 31);
			pnPalletColor8.Name = js.bta(237727);
			pnPalletColor8.Size = new System.Drawing.Size(30, 30);
			pnPalletColor8.TabIndex = 17;
			pnPalletColor4.BackColor = System.Drawing.SystemColors.Control;
			pnPalletColor4.Location = new System.Drawing.Point(93, 0);
			pnPalletColor4.Name = js.bta(239455);
			pnPalletColor4.Size = new System.Drawing.Size(30, 30);
			pnPalletColor4.TabIndex = 15;
			pnPalletColor5.BackColor = System.Drawing.SystemColors.Control;
			pnPalletColor5.Location = new System.Drawing.Point(0, 31);
			pnPalletColor5.Name = js.bta(239384);
			pnPalletColor5.Size = new System.Drawing.Size(30, 30);
			pnPalletColor5.TabIndex = 16;
			pnPalletColor6.BackColor = System.Drawing.SystemColors.Control;
			pnPalletColor6.Location = new System.Drawing.Point(31, 31);
			pnPalletColor6.Name = js.bta(239193);
			pnPalletColor6.Size = new System.Drawing.Size(30, 30);
			pnPalletColor6.TabIndex = 18;
			pnPalletColor2.BackColor = System.Drawing.SystemColors.Control;
			pnPalletColor2.Location = new System.Drawing.Point(31, 0);
			pnPalletColor2.Name = js.bta(239278);
			pnPalletColor2.Size = new System.Drawing.Size(30, 30);
			pnPalletColor2.TabIndex = 15;
			pnPalletColor7.BackColor = System.Drawing.SystemColors.Control;
			pnPalletColor7.Location = new System.Drawing.Point(62, 31);
			pnPalletColor7.Name = js.bta(239261);
			pnPalletColor7.Size = new System.Drawing.Size(30, 30);
			pnPalletColor7.TabIndex = 19;
			pnPalletColor3.BackColor = System.Drawing.SystemColors.Control;
			pnPalletColor3.Location = new System.Drawing.Point(62, 0);
			pnPalletColor3.Name = js.bta(239244);
			pnPalletColor3.Size = new System.Drawing.Size(30, 30);
			pnPalletColor3.TabIndex = 15;
			pnPalletColor1.BackColor = System.Drawing.SystemColors.Control;
			pnPalletColor1.Location = new System.Drawing.Point(0, 0);
			pnPalletColor1.Name = js.bta(238971);
			pnPalletColor1.Size = new System.Drawing.Size(30, 30);
			pnPalletColor1.TabIndex = 14;
			lblColorPalletSetting.AutoSize = true;
			lblColorPalletSetting.Location = new System.Drawing.Point(516, 20);
			lblColorPalletSetting.Name = js.bta(238954);
			lblColorPalletSetting.Size = new System.Drawing.Size(41, 13);
			lblColorPalletSetting.TabIndex = 12;
			lblColorPalletSetting.Text = js.bta(238912);
			btnDefaultItem.BackColor = System.Drawing.Color.Transparent;
			btnDefaultItem.Location = new System.Drawing.Point(320, 432);
			btnDefaultItem.Name = js.bta(238920);
			btnDefaultItem.ReadOnly = false;
			btnDefaultItem.Size = new System.Drawing.Size(103, 23);
			btnDefaultItem.TabIndex = 11;
			btnDefaultItem.Text = js.bta(238015);
			btnDefaultItem.UseVisualStyleBackColor = true;
			btnDefaultItem.Click += new System.EventHandler(btnDefaultItem_Click);
			btnMoveDown.BackColor = System.Drawing.Color.Transparent;
			btnMoveDown.Enabled = false;
			btnMoveDown.Location = new System.Drawing.Point(355, 374);
			btnMoveDown.Name = js.bta(238909);
			btnMoveDown.ReadOnly = false;
			btnMoveDown.Size = new System.Drawing.Size(68, 23);
			btnMoveDown.TabIndex = 10;
			btnMoveDown.Text = js.bta(238889);
			btnMoveDown.UseVisualStyleBackColor = true;
			btnMoveDown.Click += new System.EventHandler(btnMoveDown_Click);
			btnMoveUp.BackColor = System.Drawing.Color.Transparent;
			btnMoveUp.Enabled = false;
			btnMoveUp.Location = new System.Drawing.Point(281, 374);
			btnMoveUp.Name = js.bta(252562);
			btnMoveUp.ReadOnly = false;
			btnMoveUp.Size = new System.Drawing.Size(68, 23);
			btnMoveUp.TabIndex = 9;
			btnMoveUp.Text = js.bta(252549);
			btnMoveUp.UseVisualStyleBackColor = true;
			btnMoveUp.Click += new System.EventHandler(btnMoveUp_Click);
			btnMoveTop.BackColor = System.Drawing.Color.Transparent;
			btnMoveTop.Enabled = false;
			btnMoveTop.Location = new System.Drawing.Point(281, 403);
			btnMoveTop.Name = js.bta(252557);
			btnMoveTop.ReadOnly = false;
			btnMoveTop.Size = new System.Drawing.Size(68, 23);
			btnMoveTop.TabIndex = 8;
			btnMoveTop.Text = js.bta(252172);
			btnMoveTop.UseVisualStyleBackColor = true;
			btnMoveTop.Click += new System.EventHandler(btnMoveTop_Click);
			btnMoveBottom.BackColor = System.Drawing.Color.Transparent;
			btnMoveBottom.Enabled = false;
			btnMoveBottom.Location = new System.Drawing.Point(355, 403);
			btnMoveBottom.Name = js.bta(252394);
			btnMoveBottom.ReadOnly = false;
			btnMoveBottom.Size = new System.Drawing.Size(68, 23);
			btnMoveBottom.TabIndex = 7;
			btnMoveBottom.Text = js.bta(252353);
			btnMoveBottom.UseVisualStyleBackColor = true;
			btnMoveBottom.Click += new System.EventHandler(btnMoveBottom_Click);
			lblDisplay.AutoSize = true;
			lblDisplay.Location = new System.Drawing.Point(279, 20);
			lblDisplay.Name = js.bta(253511);
			lblDisplay.Size = new System.Drawing.Size(41, 13);
			lblDisplay.TabIndex = 6;
			lblDisplay.Text = js.bta(238912);
			lsDisplayItems.FormattingEnabled = true;
			lsDisplayItems.Location = new System.Drawing.Point(282, 39);
			lsDisplayItems.Name = js.bta(253298);
			lsDisplayItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			lsDisplayItems.Size = new System.Drawing.Size(181, 329);
			lsDisplayItems.TabIndex = 5;
			lblHide.AutoSize = true;
			lblHide.Location = new System.Drawing.Point(10, 20);
			lblHide.Name = js.bta(253287);
			lblHide.Size = new System.Drawing.Size(29, 13);
			lblHide.TabIndex = 4;
			lblHide.Text = js.bta(253295);
			btnHideAll.BackColor = System.Drawing.Color.Transparent;
			btnHideAll.Location = new System.Drawing.Point(199, 199);
			btnHideAll.Name = js.bta(253273);
			btnHideAll.ReadOnly = false;
			btnHideAll.Size = new System.Drawing.Size(75, 23);
			btnHideAll.TabIndex = 3;
			btnHideAll.Text = js.bta(253258);
			btnHideAll.UseVisualStyleBackColor = true;
			btnHideAll.Click += new System.EventHandler(btnHideAll_Click);
			btnMoveToHide.BackColor = System.Drawing.Color.Transparent;
			btnMoveToHide.Enabled = false;
			btnMoveToHide.Location = new System.Drawing.Point(199, 170);
			btnMoveToHide.Name = js.bta(253240);
			btnMoveToHide.ReadOnly = false;
			btnMoveToHide.Size = new System.Drawing.Size(75, 23);
			btnMoveToHide.TabIndex = 2;
			btnMoveToHide.Text = js.bta(253222);
			btnMoveToHide.UseVisualStyleBackColor = true;
			btnMoveToHide.Click += new System.EventHandler(btnMoveToHide_Click);
			btnMoveToDisplay.BackColor = System.Drawing.Color.Transparent;
			btnMoveToDisplay.Enabled = false;
			btnMoveToDisplay.Location = new System.Drawing.Point(199, 141);
			btnMoveToDisplay.Name = js.bta(253200);
			btnMoveToDisplay.ReadOnly = false;
			btnMoveToDisplay.Size = new System.Drawing.Size(75, 23);
			btnMoveToDisplay.TabIndex = 1;
			btnMoveToDisplay.Text = js.bta(250219);
			btnMoveToDisplay.UseVisualStyleBackColor = true;
			btnMoveToDisplay.Click += new System.EventHandler(btnMoveToDisplay_Click);
			lstHiddenItems.FormattingEnabled = true;
			lstHiddenItems.Location = new System.Drawing.Point(10, 39);
			lstHiddenItems.Name = js.bta(250184);
			lstHiddenItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			lstHiddenItems.Size = new System.Drawing.Size(181, 329);
			lstHiddenItems.TabIndex = 0;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			Controls.Add(gbContent);
			Name = js.bta(250147);
			base.Size = new System.Drawing.Size(740, 466);
			gbContent.ResumeLayout(false);
			gbContent.PerformLayout();
			pnPalletColorSetting.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
