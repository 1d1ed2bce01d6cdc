/*
 * A settings panel for an Ichimoku chart overlay, with one row for each of five lines and one row
 * for the cloud. Each line row has a visibility checkbox, a period text box, a colour panel, a
 * line-type combo and a width combo; the cloud row has a checkbox and two colour panels.
 * loadDataFromObject copies a cChartIchimokuKinkohyo into the controls and saveDataToObject writes
 * them back. Period boxes are filtered on KeyPress, checked on TextChanged and restored on Leave
 * from the last non-zero value kept in the TempParam strings. The combo items are added only in
 * ApplyLanguage, so it must run before loadDataFromObject sets SelectedIndex, because a ComboBox
 * throws for an index past its item count.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Controls.HRSFX070000;
using Penguin.Languages;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Controls.Chart
{

    using ColorPanel = Penguin.Controls.HRSFX070000.ColorPanel;
	/// <summary>
	/// The ApplyLanguage and ApplyTheme overrides call the VirtualChartControl versions first and
	/// then restyle this panel's own controls.
	/// </summary>
	public class ChartIchimokuKinkohyo : VirtualChartControl
	{
		/// <summary>
		/// InitializeComponent must run first because it creates the combos these handlers attach
		/// to; the period text box events are wired inside InitializeComponent itself.
		/// </summary>
		public ChartIchimokuKinkohyo()
		{
			this.InitializeComponent();
			this.cbStandardLine.SelectedIndexChanged += this.CbStandardLine_SelectedIndexChanged;
			this.cbDeflectorLine.SelectedIndexChanged += this.CbDeflectorLine_SelectedIndexChanged;
			this.cbPriorSpanA.SelectedIndexChanged += this.CbPriorSpanA_SelectedIndexChanged;
			this.cbPriorSpanB.SelectedIndexChanged += this.CbPriorSpanB_SelectedIndexChanged;
			this.cbLaggingSpan.SelectedIndexChanged += this.CbLaggingSpan_SelectedIndexChanged;
		}

		/// <summary>
		/// Line-type indices 0 to 2 keep the matching width combo enabled and indices 3 to 5
		/// disable it; for example, choosing index 4 greys out the width choice. The handler also
		/// fires when loadDataFromObject sets SelectedIndex, so the loaded line type decides the
		/// enabled state.
		/// </summary>
		private void CbLaggingSpan_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbLaggingSpan.SelectedIndex < 3)
			{
				this.cbbLaggingSpanLineWidth.Enabled = true;
				return;
			}
			this.cbbLaggingSpanLineWidth.Enabled = false;
		}

		/// <summary>
		/// Applies the same index-below-3 rule to the Prior Span B width combo.
		/// </summary>
		private void CbPriorSpanB_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbPriorSpanB.SelectedIndex < 3)
			{
				this.cbbPriorSpanBLineWidth.Enabled = true;
				return;
			}
			this.cbbPriorSpanBLineWidth.Enabled = false;
		}

		/// <summary>
		/// Applies the same index-below-3 rule to the Prior Span A width combo.
		/// </summary>
		private void CbPriorSpanA_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbPriorSpanA.SelectedIndex < 3)
			{
				this.cbbPriorSpanALineWidth.Enabled = true;
				return;
			}
			this.cbbPriorSpanALineWidth.Enabled = false;
		}

		/// <summary>
		/// Applies the same index-below-3 rule to the Deflector Line width combo.
		/// </summary>
		private void CbDeflectorLine_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbDeflectorLine.SelectedIndex < 3)
			{
				this.cbbDeflectorLineWidth.Enabled = true;
				return;
			}
			this.cbbDeflectorLineWidth.Enabled = false;
		}

		/// <summary>
		/// Applies the same index-below-3 rule to the Standard Line width combo.
		/// </summary>
		private void CbStandardLine_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbStandardLine.SelectedIndex < 3)
			{
				this.cbbStandardLineWidth.Enabled = true;
				return;
			}
			this.cbbStandardLineWidth.Enabled = false;
		}

		/// <summary>
		/// Reads every caption from rm for the given culture and fills the item lists that the
		/// stored indices point into; because the lists are filled here, later SelectedIndex values
		/// depend on this order.
		/// </summary>
		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
			this.customGroupBox1.Text = this.rm.GetString(js.bta(280410), info);
			this.cbxStandardLine.Text = this.rm.GetString(js.bta(280387), info);
			this.cbxDeflectorLine.Text = this.rm.GetString(js.bta(280371), info);
			this.cbxPriorSpanA.Text = this.rm.GetString(js.bta(280339), info);
			this.cbxPriorSpanB.Text = this.rm.GetString(js.bta(280320), info);
			this.cbxLaggingSpan.Text = this.rm.GetString(js.bta(280333), info);
			this.cbxCloud.Text = this.rm.GetString(js.bta(280569), info);
			this.label1.Text = this.rm.GetString(js.bta(280575), info);
			this.label2.Text = this.rm.GetString(js.bta(280267), info);
			// All five line-type combos get the same six entries in the same order, so a stored
			// LineType index means the same entry for every line, and the first three entries are
			// the ones that enable a width.
			this.cbStandardLine.Items.AddRange(new object[]
			{
				this.rm.GetString(js.bta(280212), info),
				this.rm.GetString(js.bta(280218), info),
				this.rm.GetString(js.bta(280192), info),
				this.rm.GetString(js.bta(280198), info),
				this.rm.GetString(js.bta(280204), info),
				this.rm.GetString(js.bta(279922), info)
			});
			this.cbDeflectorLine.Items.AddRange(new object[]
			{
				this.rm.GetString(js.bta(280212), info),
				this.rm.GetString(js.bta(280218), info),
				this.rm.GetString(js.bta(280192), info),
				this.rm.GetString(js.bta(280198), info),
				this.rm.GetString(js.bta(280204), info),
				this.rm.GetString(js.bta(279922), info)
			});
			this.cbPriorSpanA.Items.AddRange(new object[]
			{
				this.rm.GetString(js.bta(280212), info),
				this.rm.GetString(js.bta(280218), info),
				this.rm.GetString(js.bta(280192), info),
				this.rm.GetString(js.bta(280198), info),
				this.rm.GetString(js.bta(280204), info),
				this.rm.GetString(js.bta(279922), info)
			});
			this.cbPriorSpanB.Items.AddRange(new object[]
			{
				this.rm.GetString(js.bta(280212), info),
				this.rm.GetString(js.bta(280218), info),
				this.rm.GetString(js.bta(280192), info),
				this.rm.GetString(js.bta(280198), info),
				this.rm.GetString(js.bta(280204), info),
				this.rm.GetString(js.bta(279922), info)
			});
			this.cbLaggingSpan.Items.AddRange(new object[]
			{
				this.rm.GetString(js.bta(280212), info),
				this.rm.GetString(js.bta(280218), info),
				this.rm.GetString(js.bta(280192), info),
				this.rm.GetString(js.bta(280198), info),
				this.rm.GetString(js.bta(280204), info),
				this.rm.GetString(js.bta(279922), info)
			});
			// Widths 1 to 5 sit at indices 0 to 4, so index equals width minus one; for example,
			// width 3 is at index 2, which loadDataFromObject relies on.
			LineWidthCombobox.LineWidthComboBoxItem[] array = new LineWidthCombobox.LineWidthComboBoxItem[]
			{
				new LineWidthCombobox.LineWidthComboBoxItem(1),
				new LineWidthCombobox.LineWidthComboBoxItem(2),
				new LineWidthCombobox.LineWidthComboBoxItem(3),
				new LineWidthCombobox.LineWidthComboBoxItem(4),
				new LineWidthCombobox.LineWidthComboBoxItem(5)
			};
			this.cbbStandardLineWidth.Items.AddRange(array);
			this.cbbDeflectorLineWidth.Items.AddRange(array);
			this.cbbPriorSpanALineWidth.Items.AddRange(array);
			this.cbbPriorSpanBLineWidth.Items.AddRange(array);
			this.cbbLaggingSpanLineWidth.Items.AddRange(array);
		}

		/// <summary>
		/// All colours come from ThemeManager.Current(); the base call runs first so that this
		/// panel's background, text and border colours are the ones left in place.
		/// </summary>
		public override void ApplyTheme(int theme)
		{
			base.ApplyTheme(theme);
			base.BackColor = ThemeManager.Current().BackgroundColor;
			this.customGroupBox1.TextColor = ThemeManager.Current().TextColor;
			this.cbxStandardLine.ForeColor = ThemeManager.Current().TextColor;
			this.cbxDeflectorLine.ForeColor = ThemeManager.Current().TextColor;
			this.cbxPriorSpanA.ForeColor = ThemeManager.Current().TextColor;
			this.cbxPriorSpanB.ForeColor = ThemeManager.Current().TextColor;
			this.cbxLaggingSpan.ForeColor = ThemeManager.Current().TextColor;
			this.cbxCloud.ForeColor = ThemeManager.Current().TextColor;
			this.label1.ForeColor = ThemeManager.Current().TextColor;
			this.label2.ForeColor = ThemeManager.Current().TextColor;
			this.customGroupBox1.BorderColor = ThemeManager.Current().BorderColor;
		}

		/// <summary>
		/// Copies every setting from the object into the controls; assigning a text box's Text
		/// raises TextChanged, which is how the TempParam strings get their first values.
		/// </summary>
		public void loadDataFromObject(cChartIchimokuKinkohyo objSimple)
		{
			this.cbxStandardLine.Checked = objSimple.ToggleStandardLine;
			this.cbxDeflectorLine.Checked = objSimple.ToggleDeflectorLine;
			this.cbxPriorSpanA.Checked = objSimple.TogglePriorSpanA;
			this.cbxPriorSpanB.Checked = objSimple.TogglePriorSpanB;
			this.cbxLaggingSpan.Checked = objSimple.ToggleLaggingSpan;
			this.cbxCloud.Checked = objSimple.ToggleCloud;
			// A whole-number period such as 26.0 prints as "26", passes the integer check in
			// TextChanged and becomes TempParamStandardLine; the other four boxes follow the same
			// path.
			this.txtStandardLine.Text = objSimple.ParamStandardLine.ToString();
			this.txtDeflectorLine.Text = objSimple.ParamDeflectorLine.ToString();
			this.txtPriorSpanA.Text = objSimple.ParamPriorSpanA.ToString();
			this.txtPriorSpanB.Text = objSimple.ParamPriorSpanB.ToString();
			this.txtLaggingSpan.Text = objSimple.ParamLaggingSpan.ToString();
			this.colorStandardLine.SelectedColor = objSimple.ColorStandardLine;
			this.colorDeflectorLine.SelectedColor = objSimple.ColorDeflectorLine;
			this.colorPriorSpanA.SelectedColor = objSimple.ColorPriorSpanA;
			this.colorPriorSpanB.SelectedColor = objSimple.ColorPriorSpanB;
			this.colorLaggingSpan.SelectedColor = objSimple.ColorLaggingSpan;
			this.colorCloud1.SelectedColor = objSimple.ColorCloud1;
			this.colorCloud2.SelectedColor = objSimple.ColorCloud2;
			// Each assignment raises SelectedIndexChanged, which turns the matching width combo on
			// or off.
			this.cbStandardLine.SelectedIndex = objSimple.LineTypeStandardLine;
			this.cbDeflectorLine.SelectedIndex = objSimple.LineTypeDeflectorLine;
			this.cbPriorSpanA.SelectedIndex = objSimple.LineTypePriorSpanA;
			this.cbPriorSpanB.SelectedIndex = objSimple.LineTypePriorSpanB;
			this.cbLaggingSpan.SelectedIndex = objSimple.LineTypeLaggingSpan;
			// The object stores widths 1 to 5, and the list index is one less; for example, width
			// 2 selects index 1.
			this.cbbStandardLineWidth.SelectedIndex = objSimple.LineWidthStandardLine - 1;
			this.cbbDeflectorLineWidth.SelectedIndex = objSimple.LineWidthDeflectorLine - 1;
			this.cbbPriorSpanALineWidth.SelectedIndex = objSimple.LineWidthPriorSpanA - 1;
			this.cbbPriorSpanBLineWidth.SelectedIndex = objSimple.LineWidthPriorSpanB - 1;
			this.cbbLaggingSpanLineWidth.SelectedIndex = objSimple.LineWidthLaggingSpan - 1;
		}

		/// <summary>
		/// No control on this panel binds to this flag; it is only carried through to the object by
		/// saveDataToObject.
		/// </summary>
		public bool VisibleIchimokuk
		{
			get
			{
				return this.visibleIchimokuk;
			}
			set
			{
				this.visibleIchimokuk = value;
			}
		}

		/// <summary>
		/// The Leave handlers run first so that any box left empty or at zero is refilled from its
		/// TempParam before double.Parse reads it; for example, a box holding "0" with a TempParam
		/// of "9" saves 9.
		/// </summary>
		public void saveDataToObject(cChartIchimokuKinkohyo objSimple)
		{
			this.txtStandardLine_Leave(null, null);
			this.txtDeflectorLine_Leave(null, null);
			this.txtPriorSpanA_Leave(null, null);
			this.txtPriorSpanB_Leave(null, null);
			this.txtLaggingSpan_Leave(null, null);
			objSimple.ToggleStandardLine = this.cbxStandardLine.Checked;
			objSimple.ToggleDeflectorLine = this.cbxDeflectorLine.Checked;
			objSimple.TogglePriorSpanA = this.cbxPriorSpanA.Checked;
			objSimple.TogglePriorSpanB = this.cbxPriorSpanB.Checked;
			objSimple.ToggleLaggingSpan = this.cbxLaggingSpan.Checked;
			objSimple.ToggleCloud = this.cbxCloud.Checked;
			objSimple.ParamStandardLine = double.Parse(this.txtStandardLine.Text);
			objSimple.ParamDeflectorLine = double.Parse(this.txtDeflectorLine.Text);
			objSimple.ParamPriorSpanA = double.Parse(this.txtPriorSpanA.Text);
			objSimple.ParamPriorSpanB = double.Parse(this.txtPriorSpanB.Text);
			objSimple.ParamLaggingSpan = double.Parse(this.txtLaggingSpan.Text);
			objSimple.ColorStandardLine = this.colorStandardLine.BackColor;
			objSimple.ColorDeflectorLine = this.colorDeflectorLine.BackColor;
			objSimple.ColorPriorSpanA = this.colorPriorSpanA.BackColor;
			objSimple.ColorPriorSpanB = this.colorPriorSpanB.BackColor;
			objSimple.ColorLaggingSpan = this.colorLaggingSpan.BackColor;
			objSimple.ColorCloud1 = this.colorCloud1.BackColor;
			objSimple.ColorCloud2 = this.colorCloud2.BackColor;
			objSimple.LineTypeStandardLine = this.cbStandardLine.SelectedIndex;
			objSimple.LineTypeDeflectorLine = this.cbDeflectorLine.SelectedIndex;
			objSimple.LineTypePriorSpanA = this.cbPriorSpanA.SelectedIndex;
			objSimple.LineTypePriorSpanB = this.cbPriorSpanB.SelectedIndex;
			objSimple.LineTypeLaggingSpan = this.cbLaggingSpan.SelectedIndex;
			// The width is taken from the selected item's LineWidth rather than from the index, so
			// each width combo needs a selected item, as loadDataFromObject gives it.
			objSimple.LineWidthStandardLine = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbStandardLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeflectorLine = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeflectorLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthPriorSpanA = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbPriorSpanALineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthPriorSpanB = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbPriorSpanBLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthLaggingSpan = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbLaggingSpanLineWidth.SelectedItem).LineWidth;
			objSimple.VisibleIchimokuk = this.VisibleIchimokuk;
		}

		/// <summary>
		/// Text that is not a whole number, such as pasted letters that KeyPress cannot block, is
		/// replaced with TempParamStandardLine. A non-zero integer becomes the new TempParam, and a
		/// value above CommonValue.maxValue is cut down to it. Empty text passes every check.
		/// Setting Text here raises this handler again, so a clamped value first stores the
		/// oversized text and then, on re-entry, stores maxValue.
		/// </summary>
		private void txtStandardLine_TextChanged(object sender, EventArgs e)
		{
			int parsedStandardLine;
			if (this.txtStandardLine.Text != "" && !int.TryParse(this.txtStandardLine.Text, out parsedStandardLine))
			{
				this.txtStandardLine.Text = this.TempParamStandardLine;
				return;
			}
			if (this.txtStandardLine.Text != "" && int.Parse(this.txtStandardLine.Text) != 0)
			{
				this.TempParamStandardLine = this.txtStandardLine.Text;
			}
			if (this.txtStandardLine.Text != "" && int.Parse(this.txtStandardLine.Text) > CommonValue.maxValue)
			{
				this.txtStandardLine.Text = CommonValue.maxValue.ToString();
			}
		}

		/// <summary>
		/// Uses the same revert, remember and clamp steps as txtStandardLine_TextChanged, with
		/// TempParamDeflectorLine.
		/// </summary>
		private void txtDeflectorLine_TextChanged(object sender, EventArgs e)
		{
			int parsedDeflectorLine;
			if (this.txtDeflectorLine.Text != "" && !int.TryParse(this.txtDeflectorLine.Text, out parsedDeflectorLine))
			{
				this.txtDeflectorLine.Text = this.TempParamDeflectorLine;
				return;
			}
			if (this.txtDeflectorLine.Text != "" && int.Parse(this.txtDeflectorLine.Text) != 0)
			{
				this.TempParamDeflectorLine = this.txtDeflectorLine.Text;
			}
			if (this.txtDeflectorLine.Text != "" && int.Parse(this.txtDeflectorLine.Text) > CommonValue.maxValue)
			{
				this.txtDeflectorLine.Text = CommonValue.maxValue.ToString();
			}
		}

		/// <summary>
		/// Uses the same revert, remember and clamp steps as txtStandardLine_TextChanged, with
		/// TempParamPriorSpanA.
		/// </summary>
		private void txtPriorSpanA_TextChanged(object sender, EventArgs e)
		{
			int parsedPriorSpanA;
			if (this.txtPriorSpanA.Text != "" && !int.TryParse(this.txtPriorSpanA.Text, out parsedPriorSpanA))
			{
				this.txtPriorSpanA.Text = this.TempParamPriorSpanA;
				return;
			}
			if (this.txtPriorSpanA.Text != "" && int.Parse(this.txtPriorSpanA.Text) != 0)
			{
				this.TempParamPriorSpanA = this.txtPriorSpanA.Text;
			}
			if (this.txtPriorSpanA.Text != "" && int.Parse(this.txtPriorSpanA.Text) > CommonValue.maxValue)
			{
				this.txtPriorSpanA.Text = CommonValue.maxValue.ToString();
			}
		}

		/// <summary>
		/// Uses the same revert, remember and clamp steps as txtStandardLine_TextChanged, with
		/// TempParamPriorSpanB.
		/// </summary>
		private void txtPriorSpanB_TextChanged(object sender, EventArgs e)
		{
			int parsedPriorSpanB;
			if (this.txtPriorSpanB.Text != "" && !int.TryParse(this.txtPriorSpanB.Text, out parsedPriorSpanB))
			{
				this.txtPriorSpanB.Text = this.TempParamPriorSpanB;
				return;
			}
			if (this.txtPriorSpanB.Text != "" && int.Parse(this.txtPriorSpanB.Text) != 0)
			{
				this.TempParamPriorSpanB = this.txtPriorSpanB.Text;
			}
			if (this.txtPriorSpanB.Text != "" && int.Parse(this.txtPriorSpanB.Text) > CommonValue.maxValue)
			{
				this.txtPriorSpanB.Text = CommonValue.maxValue.ToString();
			}
		}

		/// <summary>
		/// Uses the same revert, remember and clamp steps as txtStandardLine_TextChanged, with
		/// TempParamLaggingSpan.
		/// </summary>
		private void txtLaggingSpan_TextChanged(object sender, EventArgs e)
		{
			int parsedLaggingSpan;
			if (this.txtLaggingSpan.Text != "" && !int.TryParse(this.txtLaggingSpan.Text, out parsedLaggingSpan))
			{
				this.txtLaggingSpan.Text = this.TempParamLaggingSpan;
				return;
			}
			if (this.txtLaggingSpan.Text != "" && int.Parse(this.txtLaggingSpan.Text) != 0)
			{
				this.TempParamLaggingSpan = this.txtLaggingSpan.Text;
			}
			if (this.txtLaggingSpan.Text != "" && int.Parse(this.txtLaggingSpan.Text) > CommonValue.maxValue)
			{
				this.txtLaggingSpan.Text = CommonValue.maxValue.ToString();
			}
		}

		/// <summary>
		/// Marking a key as handled drops it, so only digits and control characters such as
		/// Backspace reach the box; pasted text does not pass through this check.
		/// </summary>
		private void txtStandardLine_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void txtDeflectorLine_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void txtPriorSpanA_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void txtPriorSpanB_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void txtLaggingSpan_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Holds the last non-zero integer text accepted by TextChanged, which Leave and
		/// saveDataToObject use to refill an empty or zero box.
		/// </summary>
		public string TempParamStandardLine
		{
			get
			{
				return this.tempParamStandardLine;
			}
			set
			{
				this.tempParamStandardLine = value;
			}
		}

		public string TempParamDeflectorLine
		{
			get
			{
				return this.tempParamDeflectorLine;
			}
			set
			{
				this.tempParamDeflectorLine = value;
			}
		}

		public string TempParamPriorSpanA
		{
			get
			{
				return this.tempParamPriorSpanA;
			}
			set
			{
				this.tempParamPriorSpanA = value;
			}
		}

		public string TempParamPriorSpanB
		{
			get
			{
				return this.tempParamPriorSpanB;
			}
			set
			{
				this.tempParamPriorSpanB = value;
			}
		}

		public string TempParamLaggingSpan
		{
			get
			{
				return this.tempParamLaggingSpan;
			}
			set
			{
				this.tempParamLaggingSpan = value;
			}
		}

		/// <summary>
		/// An empty box is refilled first so that int.Parse has text to read; that parse needs
		/// TempParamStandardLine to hold a number, as loadDataFromObject sets it. A zero entry such
		/// as "000" parses to 0 and is also restored.
		/// </summary>
		private void txtStandardLine_Leave(object sender, EventArgs e)
		{
			if (this.txtStandardLine.Text == "")
			{
				this.txtStandardLine.Text = this.TempParamStandardLine;
			}
			if (int.Parse(this.txtStandardLine.Text) == 0)
			{
				this.txtStandardLine.Text = this.TempParamStandardLine;
			}
		}

		/// <summary>
		/// Uses the same empty-then-zero restore as txtStandardLine_Leave, with
		/// TempParamDeflectorLine.
		/// </summary>
		private void txtDeflectorLine_Leave(object sender, EventArgs e)
		{
			if (this.txtDeflectorLine.Text == "")
			{
				this.txtDeflectorLine.Text = this.TempParamDeflectorLine;
			}
			if (int.Parse(this.txtDeflectorLine.Text) == 0)
			{
				this.txtDeflectorLine.Text = this.TempParamDeflectorLine;
			}
		}

		/// <summary>
		/// Uses the same empty-then-zero restore as txtStandardLine_Leave, with
		/// TempParamPriorSpanA.
		/// </summary>
		private void txtPriorSpanA_Leave(object sender, EventArgs e)
		{
			if (this.txtPriorSpanA.Text == "")
			{
				this.txtPriorSpanA.Text = this.TempParamPriorSpanA;
			}
			if (int.Parse(this.txtPriorSpanA.Text) == 0)
			{
				this.txtPriorSpanA.Text = this.TempParamPriorSpanA;
			}
		}

		/// <summary>
		/// Uses the same empty-then-zero restore as txtStandardLine_Leave, with
		/// TempParamPriorSpanB.
		/// </summary>
		private void txtPriorSpanB_Leave(object sender, EventArgs e)
		{
			if (this.txtPriorSpanB.Text == "")
			{
				this.txtPriorSpanB.Text = this.TempParamPriorSpanB;
			}
			if (int.Parse(this.txtPriorSpanB.Text) == 0)
			{
				this.txtPriorSpanB.Text = this.TempParamPriorSpanB;
			}
		}

		/// <summary>
		/// Uses the same empty-then-zero restore as txtStandardLine_Leave, with
		/// TempParamLaggingSpan.
		/// </summary>
		private void txtLaggingSpan_Leave(object sender, EventArgs e)
		{
			if (this.txtLaggingSpan.Text == "")
			{
				this.txtLaggingSpan.Text = this.TempParamLaggingSpan;
			}
			if (int.Parse(this.txtLaggingSpan.Text) == 0)
			{
				this.txtLaggingSpan.Text = this.TempParamLaggingSpan;
			}
		}

		/// <summary>
		/// Selecting all text on click means the next digits typed replace the period instead of
		/// being added to it.
		/// </summary>
		private void txtStandardLine_Click(object sender, EventArgs e)
		{
			this.txtStandardLine.SelectAll();
		}

		private void txtDeflectorLine_Click(object sender, EventArgs e)
		{
			this.txtDeflectorLine.SelectAll();
		}

		private void txtPriorSpanA_Click(object sender, EventArgs e)
		{
			this.txtPriorSpanA.SelectAll();
		}

		private void txtPriorSpanB_Click(object sender, EventArgs e)
		{
			this.txtPriorSpanB.SelectAll();
		}

		private void txtLaggingSpan_Click(object sender, EventArgs e)
		{
			this.txtLaggingSpan.SelectAll();
		}

		/// <summary>
		/// Disposes the container only when called with disposing true, then lets the base class
		/// release the panel and its child controls.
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
		/// Puts the five line rows at y 15, 37, 58, 80 and 102 and the cloud row below them, with
		/// cloud colours at y 143 and 163. Every period box gets MaxLength 3 plus its TextChanged,
		/// Click, Leave and KeyPress handlers. Layout is suspended while all this is set and
		/// resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.customGroupBox1 = new CustomGroupBox();
			this.cbxCloud = new CustomCheckbox();
			this.colorCloud1 = new ColorPanel();
			this.colorCloud2 = new ColorPanel();
			this.label2 = new Label();
			this.label1 = new Label();
			this.colorPriorSpanB = new ColorPanel();
			this.cbLaggingSpan = new ComboBox();
			this.cbPriorSpanB = new ComboBox();
			this.colorLaggingSpan = new ColorPanel();
			this.txtLaggingSpan = new HRSFX032002TextBox();
			this.txtPriorSpanB = new HRSFX032002TextBox();
			this.cbxLaggingSpan = new CustomCheckbox();
			this.cbxPriorSpanB = new CustomCheckbox();
			this.cbPriorSpanA = new ComboBox();
			this.cbDeflectorLine = new ComboBox();
			this.cbStandardLine = new ComboBox();
			this.colorPriorSpanA = new ColorPanel();
			this.colorDeflectorLine = new ColorPanel();
			this.colorStandardLine = new ColorPanel();
			this.txtPriorSpanA = new HRSFX032002TextBox();
			this.txtDeflectorLine = new HRSFX032002TextBox();
			this.txtStandardLine = new HRSFX032002TextBox();
			this.cbxPriorSpanA = new CustomCheckbox();
			this.cbxDeflectorLine = new CustomCheckbox();
			this.cbxStandardLine = new CustomCheckbox();
			this.cbbStandardLineWidth = new LineWidthCombobox();
			this.cbbDeflectorLineWidth = new LineWidthCombobox();
			this.cbbPriorSpanALineWidth = new LineWidthCombobox();
			this.cbbPriorSpanBLineWidth = new LineWidthCombobox();
			this.cbbLaggingSpanLineWidth = new LineWidthCombobox();
			this.customGroupBox1.SuspendLayout();
			base.SuspendLayout();
			this.customGroupBox1.BorderColor = Color.Black;
			this.customGroupBox1.BorderSize = 1;
			this.customGroupBox1.Controls.Add(this.cbxCloud);
			this.customGroupBox1.Controls.Add(this.colorCloud1);
			this.customGroupBox1.Controls.Add(this.colorCloud2);
			this.customGroupBox1.Controls.Add(this.label2);
			this.customGroupBox1.Controls.Add(this.label1);
			this.customGroupBox1.Controls.Add(this.cbbLaggingSpanLineWidth);
			this.customGroupBox1.Controls.Add(this.cbbPriorSpanBLineWidth);
			this.customGroupBox1.Controls.Add(this.cbbPriorSpanALineWidth);
			this.customGroupBox1.Controls.Add(this.cbbDeflectorLineWidth);
			this.customGroupBox1.Controls.Add(this.cbbStandardLineWidth);
			this.customGroupBox1.Controls.Add(this.colorPriorSpanB);
			this.customGroupBox1.Controls.Add(this.cbLaggingSpan);
			this.customGroupBox1.Controls.Add(this.cbPriorSpanB);
			this.customGroupBox1.Controls.Add(this.colorLaggingSpan);
			this.customGroupBox1.Controls.Add(this.txtLaggingSpan);
			this.customGroupBox1.Controls.Add(this.txtPriorSpanB);
			this.customGroupBox1.Controls.Add(this.cbxLaggingSpan);
			this.customGroupBox1.Controls.Add(this.cbxPriorSpanB);
			this.customGroupBox1.Controls.Add(this.cbPriorSpanA);
			this.customGroupBox1.Controls.Add(this.cbDeflectorLine);
			this.customGroupBox1.Controls.Add(this.cbStandardLine);
			this.customGroupBox1.Controls.Add(this.colorPriorSpanA);
			this.customGroupBox1.Controls.Add(this.colorDeflectorLine);
			this.customGroupBox1.Controls.Add(this.colorStandardLine);
			this.customGroupBox1.Controls.Add(this.txtPriorSpanA);
			this.customGroupBox1.Controls.Add(this.txtDeflectorLine);
			this.customGroupBox1.Controls.Add(this.txtStandardLine);
			this.customGroupBox1.Controls.Add(this.cbxPriorSpanA);
			this.customGroupBox1.Controls.Add(this.cbxDeflectorLine);
			this.customGroupBox1.Controls.Add(this.cbxStandardLine);
			this.customGroupBox1.Dock = DockStyle.Fill;
			this.customGroupBox1.Location = new Point(0, 0);
			this.customGroupBox1.Name = js.bta(279812);
			this.customGroupBox1.Size = new Size(420, 186);
			this.customGroupBox1.TabIndex = 5;
			this.customGroupBox1.Text = js.bta(280032);
			this.customGroupBox1.TextColor = Color.White;
			this.cbxCloud.AutoSize = true;
			this.cbxCloud.Location = new Point(39, 125);
			this.cbxCloud.Name = js.bta(293632);
			this.cbxCloud.Size = new Size(52, 17);
			this.cbxCloud.TabIndex = 15;
			this.cbxCloud.Text = js.bta(293641);
			this.cbxCloud.UseVisualStyleBackColor = true;
			this.colorCloud1.BackColor = Color.Black;
			this.colorCloud1.BorderColor = Color.Black;
			this.colorCloud1.IsFullOpen = true;
			this.colorCloud1.Location = new Point(221, 143);
			this.colorCloud1.MaximumSize = new Size(20, 20);
			this.colorCloud1.Name = js.bta(293647);
			this.colorCloud1.PreventUpdate = false;
			this.colorCloud1.SelectedColor = Color.Black;
			this.colorCloud1.Size = new Size(18, 18);
			this.colorCloud1.TabIndex = 11;
			this.colorCloud2.BackColor = Color.Black;
			this.colorCloud2.BorderColor = Color.Black;
			this.colorCloud2.IsFullOpen = true;
			this.colorCloud2.Location = new Point(221, 163);
			this.colorCloud2.MaximumSize = new Size(20, 20);
			this.colorCloud2.Name = js.bta(293883);
			this.colorCloud2.PreventUpdate = false;
			this.colorCloud2.SelectedColor = Color.Black;
			this.colorCloud2.Size = new Size(18, 18);
			this.colorCloud2.TabIndex = 10;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(54, 166);
			this.label2.Name = js.bta(293863);
			this.label2.Size = new Size(68, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = js.bta(293870);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(54, 146);
			this.label1.Name = js.bta(293852);
			this.label1.Size = new Size(68, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = js.bta(293827);
			this.colorPriorSpanB.BackColor = Color.Black;
			this.colorPriorSpanB.BorderColor = Color.Black;
			this.colorPriorSpanB.IsFullOpen = true;
			this.colorPriorSpanB.Location = new Point(221, 81);
			this.colorPriorSpanB.MaximumSize = new Size(20, 20);
			this.colorPriorSpanB.Name = js.bta(293809);
			this.colorPriorSpanB.PreventUpdate = false;
			this.colorPriorSpanB.SelectedColor = Color.Black;
			this.colorPriorSpanB.Size = new Size(18, 18);
			this.colorPriorSpanB.TabIndex = 9;
			this.cbbStandardLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbbStandardLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbStandardLineWidth.DropDownWidth = 83;
			this.cbbStandardLineWidth.FormattingEnabled = true;
			this.cbbStandardLineWidth.Location = new Point(329, 15);
			this.cbbStandardLineWidth.Name = js.bta(293793);
			this.cbbStandardLineWidth.Size = new Size(83, 21);
			this.cbbStandardLineWidth.TabIndex = 47;
			this.cbbDeflectorLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbbDeflectorLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbDeflectorLineWidth.DropDownWidth = 83;
			this.cbbDeflectorLineWidth.FormattingEnabled = true;
			this.cbbDeflectorLineWidth.Location = new Point(329, 37);
			this.cbbDeflectorLineWidth.Name = js.bta(293782);
			this.cbbDeflectorLineWidth.Size = new Size(83, 21);
			this.cbbDeflectorLineWidth.TabIndex = 47;
			this.cbbPriorSpanALineWidth.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbbPriorSpanALineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbPriorSpanALineWidth.DropDownWidth = 83;
			this.cbbPriorSpanALineWidth.FormattingEnabled = true;
			this.cbbPriorSpanALineWidth.Location = new Point(329, 58);
			this.cbbPriorSpanALineWidth.Name = js.bta(293772);
			this.cbbPriorSpanALineWidth.Size = new Size(83, 21);
			this.cbbPriorSpanALineWidth.TabIndex = 47;
			this.cbbPriorSpanBLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbbPriorSpanBLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbPriorSpanBLineWidth.DropDownWidth = 83;
			this.cbbPriorSpanBLineWidth.FormattingEnabled = true;
			this.cbbPriorSpanBLineWidth.Location = new Point(329, 80);
			this.cbbPriorSpanBLineWidth.Name = js.bta(293475);
			this.cbbPriorSpanBLineWidth.Size = new Size(83, 21);
			this.cbbPriorSpanBLineWidth.TabIndex = 47;
			this.cbbLaggingSpanLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbbLaggingSpanLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbLaggingSpanLineWidth.DropDownWidth = 83;
			this.cbbLaggingSpanLineWidth.FormattingEnabled = true;
			this.cbbLaggingSpanLineWidth.Location = new Point(329, 102);
			this.cbbLaggingSpanLineWidth.Name = js.bta(293466);
			this.cbbLaggingSpanLineWidth.Size = new Size(83, 21);
			this.cbbLaggingSpanLineWidth.TabIndex = 47;
			this.cbLaggingSpan.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbLaggingSpan.FlatStyle = FlatStyle.System;
			this.cbLaggingSpan.FormattingEnabled = true;
			this.cbLaggingSpan.IntegralHeight = false;
			this.cbLaggingSpan.ItemHeight = 13;
			this.cbLaggingSpan.Location = new Point(245, 102);
			this.cbLaggingSpan.Name = js.bta(293426);
			this.cbLaggingSpan.Size = new Size(83, 21);
			this.cbLaggingSpan.TabIndex = 14;
			this.cbPriorSpanB.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPriorSpanB.FlatStyle = FlatStyle.System;
			this.cbPriorSpanB.FormattingEnabled = true;
			this.cbPriorSpanB.IntegralHeight = false;
			this.cbPriorSpanB.ItemHeight = 13;
			this.cbPriorSpanB.Location = new Point(245, 80);
			this.cbPriorSpanB.Name = js.bta(293408);
			this.cbPriorSpanB.Size = new Size(83, 21);
			this.cbPriorSpanB.TabIndex = 11;
			this.colorLaggingSpan.BackColor = Color.Black;
			this.colorLaggingSpan.BorderColor = Color.Black;
			this.colorLaggingSpan.IsFullOpen = true;
			this.colorLaggingSpan.Location = new Point(221, 104);
			this.colorLaggingSpan.MaximumSize = new Size(20, 20);
			this.colorLaggingSpan.Name = js.bta(293421);
			this.colorLaggingSpan.PreventUpdate = false;
			this.colorLaggingSpan.SelectedColor = Color.Black;
			this.colorLaggingSpan.Size = new Size(18, 18);
			this.colorLaggingSpan.TabIndex = 8;
			this.txtLaggingSpan.ImeMode = ImeMode.Disable;
			this.txtLaggingSpan.Location = new Point(145, 102);
			this.txtLaggingSpan.MaxLength = 3;
			this.txtLaggingSpan.Name = js.bta(293406);
			this.txtLaggingSpan.Size = new Size(70, 20);
			this.txtLaggingSpan.TabIndex = 13;
			this.txtLaggingSpan.TextAlign = HorizontalAlignment.Right;
			this.txtLaggingSpan.TextChanged += this.txtLaggingSpan_TextChanged;
			this.txtLaggingSpan.Click += this.txtLaggingSpan_Click;
			this.txtLaggingSpan.Leave += this.txtLaggingSpan_Leave;
			this.txtLaggingSpan.KeyPress += this.txtLaggingSpan_KeyPress;
			this.txtPriorSpanB.ImeMode = ImeMode.Disable;
			this.txtPriorSpanB.Location = new Point(145, 80);
			this.txtPriorSpanB.MaxLength = 3;
			this.txtPriorSpanB.Name = js.bta(293389);
			this.txtPriorSpanB.Size = new Size(70, 20);
			this.txtPriorSpanB.TabIndex = 10;
			this.txtPriorSpanB.TextAlign = HorizontalAlignment.Right;
			this.txtPriorSpanB.TextChanged += this.txtPriorSpanB_TextChanged;
			this.txtPriorSpanB.Click += this.txtPriorSpanB_Click;
			this.txtPriorSpanB.Leave += this.txtPriorSpanB_Leave;
			this.txtPriorSpanB.KeyPress += this.txtPriorSpanB_KeyPress;
			this.cbxLaggingSpan.AutoSize = true;
			this.cbxLaggingSpan.Location = new Point(39, 104);
			this.cbxLaggingSpan.Name = js.bta(293627);
			this.cbxLaggingSpan.Size = new Size(86, 17);
			this.cbxLaggingSpan.TabIndex = 12;
			this.cbxLaggingSpan.Text = js.bta(293610);
			this.cbxLaggingSpan.UseVisualStyleBackColor = true;
			this.cbxPriorSpanB.AutoSize = true;
			this.cbxPriorSpanB.Location = new Point(39, 82);
			this.cbxPriorSpanB.Name = js.bta(293571);
			this.cbxPriorSpanB.Size = new Size(81, 17);
			this.cbxPriorSpanB.TabIndex = 9;
			this.cbxPriorSpanB.Text = js.bta(293553);
			this.cbxPriorSpanB.UseVisualStyleBackColor = true;
			this.cbPriorSpanA.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPriorSpanA.FlatStyle = FlatStyle.System;
			this.cbPriorSpanA.FormattingEnabled = true;
			this.cbPriorSpanA.IntegralHeight = false;
			this.cbPriorSpanA.ItemHeight = 13;
			this.cbPriorSpanA.Location = new Point(245, 58);
			this.cbPriorSpanA.Name = js.bta(293566);
			this.cbPriorSpanA.Size = new Size(83, 21);
			this.cbPriorSpanA.TabIndex = 8;
			this.cbDeflectorLine.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDeflectorLine.FlatStyle = FlatStyle.System;
			this.cbDeflectorLine.FormattingEnabled = true;
			this.cbDeflectorLine.IntegralHeight = false;
			this.cbDeflectorLine.ItemHeight = 13;
			this.cbDeflectorLine.Location = new Point(245, 37);
			this.cbDeflectorLine.Name = js.bta(293547);
			this.cbDeflectorLine.Size = new Size(83, 21);
			this.cbDeflectorLine.TabIndex = 5;
			this.cbStandardLine.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbStandardLine.FlatStyle = FlatStyle.System;
			this.cbStandardLine.FormattingEnabled = true;
			this.cbStandardLine.IntegralHeight = false;
			this.cbStandardLine.ItemHeight = 13;
			this.cbStandardLine.Location = new Point(245, 15);
			this.cbStandardLine.Name = js.bta(293507);
			this.cbStandardLine.Size = new Size(83, 21);
			this.cbStandardLine.TabIndex = 2;
			this.colorPriorSpanA.BackColor = Color.Black;
			this.colorPriorSpanA.BorderColor = Color.Black;
			this.colorPriorSpanA.IsFullOpen = true;
			this.colorPriorSpanA.Location = new Point(221, 59);
			this.colorPriorSpanA.MaximumSize = new Size(20, 20);
			this.colorPriorSpanA.Name = js.bta(293234);
			this.colorPriorSpanA.PreventUpdate = false;
			this.colorPriorSpanA.SelectedColor = Color.Black;
			this.colorPriorSpanA.Size = new Size(18, 18);
			this.colorPriorSpanA.TabIndex = 2;
			this.colorDeflectorLine.BackColor = Color.Black;
			this.colorDeflectorLine.BorderColor = Color.Black;
			this.colorDeflectorLine.IsFullOpen = true;
			this.colorDeflectorLine.Location = new Point(221, 37);
			this.colorDeflectorLine.MaximumSize = new Size(20, 20);
			this.colorDeflectorLine.Name = js.bta(293226);
			this.colorDeflectorLine.PreventUpdate = false;
			this.colorDeflectorLine.SelectedColor = Color.Black;
			this.colorDeflectorLine.Size = new Size(18, 18);
			this.colorDeflectorLine.TabIndex = 2;
			this.colorStandardLine.BackColor = Color.Black;
			this.colorStandardLine.BorderColor = Color.Black;
			this.colorStandardLine.IsFullOpen = true;
			this.colorStandardLine.Location = new Point(221, 15);
			this.colorStandardLine.MaximumSize = new Size(20, 20);
			this.colorStandardLine.Name = js.bta(293215);
			this.colorStandardLine.PreventUpdate = false;
			this.colorStandardLine.SelectedColor = Color.Black;
			this.colorStandardLine.Size = new Size(18, 18);
			this.colorStandardLine.TabIndex = 2;
			this.txtPriorSpanA.ImeMode = ImeMode.Disable;
			this.txtPriorSpanA.Location = new Point(145, 58);
			this.txtPriorSpanA.MaxLength = 3;
			this.txtPriorSpanA.Name = js.bta(293171);
			this.txtPriorSpanA.Size = new Size(70, 20);
			this.txtPriorSpanA.TabIndex = 7;
			this.txtPriorSpanA.TextAlign = HorizontalAlignment.Right;
			this.txtPriorSpanA.TextChanged += this.txtPriorSpanA_TextChanged;
			this.txtPriorSpanA.Click += this.txtPriorSpanA_Click;
			this.txtPriorSpanA.Leave += this.txtPriorSpanA_Leave;
			this.txtPriorSpanA.KeyPress += this.txtPriorSpanA_KeyPress;
			this.txtDeflectorLine.ImeMode = ImeMode.Disable;
			this.txtDeflectorLine.Location = new Point(145, 36);
			this.txtDeflectorLine.MaxLength = 3;
			this.txtDeflectorLine.Name = js.bta(293157);
			this.txtDeflectorLine.Size = new Size(70, 20);
			this.txtDeflectorLine.TabIndex = 4;
			this.txtDeflectorLine.TextAlign = HorizontalAlignment.Right;
			this.txtDeflectorLine.TextChanged += this.txtDeflectorLine_TextChanged;
			this.txtDeflectorLine.Click += this.txtDeflectorLine_Click;
			this.txtDeflectorLine.Leave += this.txtDeflectorLine_Leave;
			this.txtDeflectorLine.KeyPress += this.txtDeflectorLine_KeyPress;
			this.txtStandardLine.ImeMode = ImeMode.Disable;
			this.txtStandardLine.Location = new Point(145, 15);
			this.txtStandardLine.MaxLength = 3;
			this.txtStandardLine.Name = js.bta(293142);
			this.txtStandardLine.Size = new Size(70, 20);
			this.txtStandardLine.TabIndex = 1;
			this.txtStandardLine.TextAlign = HorizontalAlignment.Right;
			this.txtStandardLine.TextChanged += this.txtStandardLine_TextChanged;
			this.txtStandardLine.Click += this.txtStandardLine_Click;
			this.txtStandardLine.Leave += this.txtStandardLine_Leave;
			this.txtStandardLine.KeyPress += this.txtStandardLine_KeyPress;
			this.cbxPriorSpanA.AutoSize = true;
			this.cbxPriorSpanA.Location = new Point(39, 61);
			this.cbxPriorSpanA.Name = js.bta(293126);
			this.cbxPriorSpanA.Size = new Size(81, 17);
			this.cbxPriorSpanA.TabIndex = 6;
			this.cbxPriorSpanA.Text = js.bta(293364);
			this.cbxPriorSpanA.UseVisualStyleBackColor = true;
			this.cbxDeflectorLine.AutoSize = true;
			this.cbxDeflectorLine.Location = new Point(39, 39);
			this.cbxDeflectorLine.Name = js.bta(293345);
			this.cbxDeflectorLine.Size = new Size(86, 17);
			this.cbxDeflectorLine.TabIndex = 3;
			this.cbxDeflectorLine.Text = js.bta(293330);
			this.cbxDeflectorLine.UseVisualStyleBackColor = true;
			this.cbxStandardLine.AutoSize = true;
			this.cbxStandardLine.Location = new Point(39, 17);
			this.cbxStandardLine.Name = js.bta(293318);
			this.cbxStandardLine.Size = new Size(86, 17);
			this.cbxStandardLine.TabIndex = 0;
			this.cbxStandardLine.Text = js.bta(293304);
			this.cbxStandardLine.UseVisualStyleBackColor = true;
			this.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this.customGroupBox1);
			base.Name = js.bta(293289);
			base.Size = new Size(420, 186);
			this.customGroupBox1.ResumeLayout(false);
			this.customGroupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Holds the value behind VisibleIchimokuk; it starts false until a caller sets the
		/// property.
		/// </summary>
		private bool visibleIchimokuk;

		/// <summary>
		/// Backs TempParamStandardLine and is null until the first non-zero integer text is
		/// accepted.
		/// </summary>
		private string tempParamStandardLine;

		private string tempParamDeflectorLine;

		private string tempParamPriorSpanA;

		private string tempParamPriorSpanB;

		private string tempParamLaggingSpan;

		private IContainer components;

		private CustomGroupBox customGroupBox1;

		private ColorPanel colorCloud1;

		private ColorPanel colorCloud2;

		private Label label2;

		private Label label1;

		private ColorPanel colorPriorSpanB;

		private ComboBox cbLaggingSpan;

		private ComboBox cbPriorSpanB;

		private ColorPanel colorLaggingSpan;

		private HRSFX032002TextBox txtLaggingSpan;

		private HRSFX032002TextBox txtPriorSpanB;

		private CheckBox cbxLaggingSpan;

		private CheckBox cbxPriorSpanB;

		private ComboBox cbPriorSpanA;

		private ComboBox cbDeflectorLine;

		private ComboBox cbStandardLine;

		private ColorPanel colorPriorSpanA;

		private ColorPanel colorDeflectorLine;

		private ColorPanel colorStandardLine;

		private HRSFX032002TextBox txtPriorSpanA;

		private HRSFX032002TextBox txtDeflectorLine;

		private HRSFX032002TextBox txtStandardLine;

		private CheckBox cbxPriorSpanA;

		private CheckBox cbxDeflectorLine;

		private CheckBox cbxStandardLine;

		private CheckBox cbxCloud;

		private LineWidthCombobox cbbStandardLineWidth;

		private LineWidthCombobox cbbDeflectorLineWidth;

		private LineWidthCombobox cbbPriorSpanALineWidth;

		private LineWidthCombobox cbbPriorSpanBLineWidth;

		private LineWidthCombobox cbbLaggingSpanLineWidth;

		/// <summary>
		/// Every caption and combo entry in ApplyLanguage is looked up through this manager, which
		/// reads the resources tied to the HRSFX032002 type.
		/// </summary>
		private ResourceManager rm = new ResourceManager(typeof(HRSFX032002));
	}
}
