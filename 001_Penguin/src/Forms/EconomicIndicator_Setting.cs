/*
 * Economic-indicator filter settings dialog. The constructor turns the caller's importance codes,
 * nation mode, currency list and source code into checkbox and radio states. OnShown wires the
 * event handlers, and BtnOK_Click writes the choices back into Importance, NationMode, LstCpCode
 * and EcoSource before closing with OK. Two counters track how many nation and importance boxes
 * are checked, and the CheckedChanged handlers use them to keep the user from clearing the last
 * one. When ProgramVariant.Current is Third, the source group and the HUF, CZK, THB and ILS boxes
 * are hidden; otherwise the source radios add those four boxes to the nation list or remove them.
 */
using Penguin;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using Penguin.Controls.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Forms
{
	public class EconomicIndicator_Setting : Penguin.Dialogs.MasterDialog
	{
		/// <summary>
		/// Holds 0, 1 or 2, the same encoding the constructor reads; only BtnOK_Click sets it.
		/// </summary>
		public int NationMode { get; set; }

		/// <summary>
		/// Level codes 0 to 3, which BtnOK_Click adds in ascending order.
		/// </summary>
		public List<int> Importance { get; set; }

		/// <summary>
		/// Holds the constructor's copy of the caller's list until OK replaces its contents with
		/// the chosen codes.
		/// </summary>
		public List<string> LstCpCode { get; set; }

		/// <summary>
		/// 0 for ThompsonReuters and 1 otherwise; only BtnOK_Click sets it.
		/// </summary>
		public int EcoSource { get; set; }

		/// <summary>
		/// The caller's lists are only read or copied, so rebuilding Importance and LstCpCode on OK
		/// leaves them untouched.
		/// </summary>
		public EconomicIndicator_Setting(List<int> importances, int nationMode, List<string> giCurrencyCode, int economicSource)
		{
			// Every step below uses controls that InitializeComponent creates, so it has to run
			// first.
			this.InitializeComponent();
            this.setupControlsEN();
			this.LstCpCode = new List<string>();
			this.Importance = new List<int>();
			// lstNation gets the 23 currencies that every variant shows; the four extra currencies
			// are appended further down, outside the Third variant only.
			this.lstNation = new List<CustomCheckbox>();
			this.lstImportance = new List<CustomCheckbox>();
			this.lstNation.Add(this.chkJPY);
			this.lstNation.Add(this.chkINR);
			this.lstNation.Add(this.chkHKD);
			this.lstNation.Add(this.chkUSD);
			this.lstNation.Add(this.chkNOK);
			this.lstNation.Add(this.chkCNY);
			this.lstNation.Add(this.chkGBP);
			this.lstNation.Add(this.chkKRW);
			this.lstNation.Add(this.chkZar);
			this.lstNation.Add(this.chkEUR);
			this.lstNation.Add(this.chkPNL);
			this.lstNation.Add(this.chkRUB);
			this.lstNation.Add(this.chkGER);
			this.lstNation.Add(this.chkCAD);
			this.lstNation.Add(this.chkSEK);
			this.lstNation.Add(this.chkFRA);
			this.lstNation.Add(this.chkAUD);
			this.lstNation.Add(this.chkMXN);
			this.lstNation.Add(this.chkCHF);
			this.lstNation.Add(this.chkNZD);
			this.lstNation.Add(this.chkTRY);
			this.lstNation.Add(this.chkBRL);
			this.lstNation.Add(this.chkSGD);
			// All is not in lstImportance, so the importance counter and the last-box rule cover
			// only the three levels.
			this.lstImportance.Add(this.chkImportanceHot);
			this.lstImportance.Add(this.chkImportanceHeat);
			this.lstImportance.Add(this.chkImportanceSuperHot);
			// In the Third variant the extra currencies never join lstNation, so they are never
			// counted, reversed, enabled or returned on OK.
			if (ProgramVariant.Current != ProgramVariant.Numbers.Third)
			{
				this.lstNation.Add(this.chkHUF);
			}
			else
			{
				this.chkHUF.Visible = false;
				this.picHUF.Visible = false;
			}
			if (ProgramVariant.Current != ProgramVariant.Numbers.Third)
			{
				this.lstNation.Add(this.chkCZK);
				this.lstNation.Add(this.chkTHB);
				this.lstNation.Add(this.chkILS);
			}
			else
			{
				this.chkCZK.Visible = false;
				this.picCZK.Visible = false;
				this.chkTHB.Visible = false;
				this.picTHB.Visible = false;
				this.chkILS.Visible = false;
				this.picILS.Visible = false;
				// 33 is the row pitch of the nation grid: the CZK/THB/ILS row sits at y=278 and
				// the BRL/HUF row above it at y=245. The group box, panel and form shrink by that
				// amount together; the buttons keep their place inside the button panel.
				this.gbNation.Size = new Size(this.gbNation.Width, this.gbNation.Height - 33);
				this.pnNationSelection.Size = new Size(this.pnNationSelection.Width, this.pnNationSelection.Height - 33);
				base.Height -= 33;
			}
			// This is a copy, so clearing it in BtnOK_Click does not empty the caller's list.
			this.LstCpCode = new List<string>(giCurrencyCode);
			// Codes are 0 = All, 1 = Heat, 2 = Hot and 3 = SuperHot, the same mapping BtnOK_Click
			// writes back; codes outside 0..3 are ignored.
			if (importances.Contains(0))
			{
				this.chkImportanceAll.Checked = true;
			}
			if (importances.Contains(1))
			{
				this.chkImportanceHeat.Checked = true;
			}
			if (importances.Contains(2))
			{
				this.chkImportanceHot.Checked = true;
			}
			if (importances.Contains(3))
			{
				this.chkImportanceSuperHot.Checked = true;
			}
			// Mode 0 = all nations, 1 = currencies of the visible pairs, 2 = manual selection; any
			// other value checks no radio here.
			if (nationMode == 0)
			{
				this.rdNationAll.Checked = true;
			}
			else if (nationMode == 1)
			{
				this.rdMyCurrency.Checked = true;
			}
			else if (nationMode == 2)
			{
				this.rdNationSelection.Checked = true;
			}
			// A box is checked when the list holds its whole trimmed Text, and each match adds one
			// to iNumberOfChecked_Nation by hand because no handler is attached yet.
			foreach (CustomCheckbox customCheckbox in this.lstNation)
			{
				if (giCurrencyCode.Contains(customCheckbox.Text.Trim()))
				{
					customCheckbox.Checked = true;
					this.iNumberOfChecked_Nation++;
				}
				else
				{
					customCheckbox.Checked = false;
				}
			}
			if (ProgramVariant.Current != ProgramVariant.Numbers.Third)
			{
				// A source of 1 selects the Sylenex24 radio and anything else selects
				// ThompsonReuters. This matches the 0/1 encoding written back in BtnOK_Click and
				// the order of EconomicSource.
				if (economicSource == 1)
				{
					this.rdEcoSource_Sylenex24.Checked = true;
					return;
				}
				this.rdEcoSource_ThompsonReuters.Checked = true;
			}
		}

		/// <summary>
		/// Keeps iNumberOfChecked_Nation equal to the checked boxes and enforces at least one.
		/// Example: with one box checked, unchecking it drops the count to 0, shows the limit
		/// message and re-checks the box. The count ends at 1 whether or not re-checking raises
		/// this handler again.
		/// </summary>
		private void EconomicIndicator_Setting_CheckedChanged(object sender, EventArgs e)
		{
			// During Reverse each toggle would move the counter and could pass through 0, so
			// BtnReverse_Click sets the total itself.
			if (!this.isReverseAction)
			{
				if (((CustomCheckbox)sender).Checked)
				{
					this.iNumberOfChecked_Nation++;
					return;
				}
				this.iNumberOfChecked_Nation--;
				if (this.iNumberOfChecked_Nation == 0)
				{
					// The message strings come from a resource set named after the base type's
					// full name, not this class's name.
					ResourceManager resourceManager = new ResourceManager(this.GetType().BaseType.FullName, Assembly.GetExecutingAssembly());
					CommonUtility.ShowMessage(resourceManager.GetString("chkNation", this._culInfo), null, resourceManager.GetString("msgLimitMin", this._culInfo), this);
					((CustomCheckbox)sender).Checked = true;
					this.iNumberOfChecked_Nation = 1;
				}
			}
		}

		/// <summary>
		/// Order matters here. The enable states are applied by calling the handlers directly, and
		/// only then are the handlers attached. Each counter is seeded before its counting handler
		/// is hooked up.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			this.RdNationSelection_CheckedChanged(this.rdNationSelection, null);
			this.ChkImportanceAll_CheckedChanged(this.chkImportanceAll, null);
			this.chkImportanceAll.CheckedChanged += this.ChkImportanceAll_CheckedChanged;
			this.rdNationSelection.CheckedChanged += this.RdNationSelection_CheckedChanged;
			this.btnReverse.Click += this.BtnReverse_Click;
			// Cancel only sets DialogResult, so the outputs keep what the constructor left:
			// Importance empty, LstCpCode the copied list, and NationMode and EcoSource 0.
			this.btnCancel.Click += delegate(object sender, EventArgs evenargs)
			{
				base.DialogResult = DialogResult.Cancel;
			};
			this.btnOK.Click += this.BtnOK_Click;
			// This repeats the constructor's match against LstCpCode before the box's handler is
			// attached, so it does not change iNumberOfChecked_Nation.
			for (int i = 0; i < this.lstNation.Count; i++)
			{
				if (this.LstCpCode.Contains(this.lstNation[i].Text.Trim()))
				{
					this.lstNation[i].Checked = true;
				}
				this.lstNation[i].CheckedChanged += this.EconomicIndicator_Setting_CheckedChanged;
			}
			// iNumberOfChecked_Importance is seeded here, not in the constructor, and counts only
			// the three level boxes.
			for (int j = 0; j < this.lstImportance.Count; j++)
			{
				if (this.lstImportance[j].Checked)
				{
					this.iNumberOfChecked_Importance++;
				}
				this.lstImportance[j].CheckedChanged += this.Importance_CheckedChanged;
			}
			if (ProgramVariant.Current != ProgramVariant.Numbers.Third)
			{
				this.rdEcoSource_ThompsonReuters.CheckedChanged += this.EcoSource_CheckedChanged;
				this.rdEcoSource_Sylenex24.CheckedChanged += this.EcoSource_CheckedChanged;
				// The null-argument call applies the loaded source once; with Sylenex24 it removes
				// the four extra currencies and their checked count.
				this.EcoSource_CheckedChanged(null, null);
			}
		}

		/// <summary>
		/// Switching radios raises CheckedChanged on both, so this handler runs twice per switch;
		/// the Contains(chkHUF) guards make the second run change nothing.
		/// </summary>
		private void EcoSource_CheckedChanged(object sender, EventArgs e)
		{
			// Drawing of the main panel is suspended while visibility and sizes change, then
			// resumed and refreshed once at the end.
			ControlBase.SuspendDrawing(this.flMainPanel);
			if (this.rdEcoSource_ThompsonReuters.Checked)
			{
				this.chkHUF.Visible = true;
				this.picHUF.Visible = true;
				this.chkCZK.Visible = true;
				this.picCZK.Visible = true;
				this.chkTHB.Visible = true;
				this.picTHB.Visible = true;
				this.chkILS.Visible = true;
				this.picILS.Visible = true;
				if (!this.lstNation.Contains(this.chkHUF))
				{
					// The re-added boxes copy chkJPY's Enabled state, which
					// RdNationSelection_CheckedChanged keeps in step with the selection mode.
					this.chkHUF.Enabled = this.chkJPY.Enabled;
					this.chkCZK.Enabled = this.chkJPY.Enabled;
					this.chkTHB.Enabled = this.chkJPY.Enabled;
					this.chkILS.Enabled = this.chkJPY.Enabled;
					this.lstNation.Add(this.chkHUF);
					this.lstNation.Add(this.chkCZK);
					this.lstNation.Add(this.chkTHB);
					this.lstNation.Add(this.chkILS);
					// Their checked boxes join the counter, so it still equals the checked boxes
					// in lstNation.
					this.iNumberOfChecked_Nation += this.CountCheckedExtraNations();
				}
			}
			else if (this.rdEcoSource_Sylenex24.Checked)
			{
				this.chkHUF.Visible = false;
				this.picHUF.Visible = false;
				this.chkCZK.Visible = false;
				this.picCZK.Visible = false;
				this.chkTHB.Visible = false;
				this.picTHB.Visible = false;
				this.chkILS.Visible = false;
				this.picILS.Visible = false;
				if (this.lstNation.Contains(this.chkHUF))
				{
					// The count is subtracted while the boxes are still known to be members; the
					// removal follows.
					this.iNumberOfChecked_Nation -= this.CountCheckedExtraNations();
					this.lstNation.Remove(this.chkHUF);
					this.lstNation.Remove(this.chkCZK);
					this.lstNation.Remove(this.chkTHB);
					this.lstNation.Remove(this.chkILS);
				}
			}
			this.ResizeFormByEcoSource();
			ControlBase.ResumeDrawing(this.flMainPanel);
			this.flMainPanel.Refresh();
		}

		/// <summary>
		/// Counts the checked boxes among HUF, CZK, THB and ILS, whether or not they are in
		/// lstNation. Example: HUF and ILS checked gives 2.
		/// </summary>
		private int CountCheckedExtraNations()
		{
			int count = 0;
			foreach (CustomCheckbox customCheckbox in new CustomCheckbox[] { this.chkHUF, this.chkCZK, this.chkTHB, this.chkILS })
			{
				if (customCheckbox.Checked)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// ThompsonReuters gets the height with the extra currency row, and Sylenex24 gets 30
		/// pixels less (390 vs 360 for the group, 301 vs 271 for the panel).
		/// </summary>
		private void ResizeFormByEcoSource()
		{
			if (this.rdEcoSource_ThompsonReuters.Checked)
			{
				this.gbNation.Size = new Size(304, 390);
				this.pnNationSelection.Size = new Size(286, 301);
				return;
			}
			// When neither source radio is checked, no size is applied and the current layout
			// stays.
			if (this.rdEcoSource_Sylenex24.Checked)
			{
				this.gbNation.Size = new Size(304, 360);
				this.pnNationSelection.Size = new Size(286, 271);
			}
		}

		/// <summary>
		/// Applies the same minimum-one rule as the nation handler, for the three level boxes, with
		/// messages from the STR_MSG_Event_33 resource set and no Reverse guard. chkImportanceAll
		/// is not hooked here, so toggling All leaves the count unchanged.
		/// </summary>
		private void Importance_CheckedChanged(object sender, EventArgs e)
		{
			if (((CustomCheckbox)sender).Checked)
			{
				this.iNumberOfChecked_Importance++;
				return;
			}
			this.iNumberOfChecked_Importance--;
			if (this.iNumberOfChecked_Importance == 0)
			{
				ResourceManager resourceManager = new ResourceManager("Penguin.Resources.STR_MSG_Event_33", Assembly.GetExecutingAssembly());
				CommonUtility.ShowMessage(resourceManager.GetString("gbImportance", this._culInfo), null, resourceManager.GetString("msgLimitMin", this._culInfo), this);
				((CustomCheckbox)sender).Checked = true;
				this.iNumberOfChecked_Importance = 1;
			}
		}

		/// <summary>
		/// Rebuilds every output from the controls. Level codes are added even while All has
		/// disabled their boxes, so All checked with Hot still checked yields 0 and 2.
		/// </summary>
		private void BtnOK_Click(object sender, EventArgs e)
		{
			this.Importance.Clear();
			if (this.chkImportanceAll.Checked)
			{
				this.Importance.Add(0);
			}
			if (this.chkImportanceHeat.Checked)
			{
				this.Importance.Add(1);
			}
			if (this.chkImportanceHot.Checked)
			{
				this.Importance.Add(2);
			}
			if (this.chkImportanceSuperHot.Checked)
			{
				this.Importance.Add(3);
			}
			this.LstCpCode.Clear();
			if (this.rdNationAll.Checked)
			{
				this.NationMode = 0;
				// All mode returns the trimmed Text of every box in lstNation, so the count
				// depends on variant and source: 23 boxes, or 27 with the extra row.
				foreach (CustomCheckbox customCheckbox in this.lstNation)
				{
					this.LstCpCode.Add(customCheckbox.Text.Trim());
				}
			}
			else if (this.rdNationSelection.Checked)
			{
				this.NationMode = 2;
				foreach (CustomCheckbox customCheckbox2 in this.lstNation)
				{
					if (customCheckbox2.Checked)
					{
						this.LstCpCode.Add(customCheckbox2.Text.Trim());
					}
				}
			}
			else
			{
				this.NationMode = 1;
				// My-currency mode collects both sides of each visible pair without duplicates:
				// EUR/USD then USD/JPY gives EUR, USD, JPY. Each visible pair text needs a '/' so
				// that both halves exist.
				foreach (CURRENCYPAIR currencyPair in CurencyPairs.Instance().Current)
				{
					if (currencyPair.Visible)
					{
						string[] array = currencyPair.MarketCondition.currencyPairText.Split(new char[]
						{
							'/'
						});
						if (!this.LstCpCode.Contains(array[0]))
						{
							this.LstCpCode.Add(array[0]);
						}
						if (!this.LstCpCode.Contains(array[1]))
						{
							this.LstCpCode.Add(array[1]);
						}
					}
				}
			}
			// Any state other than ThompsonReuters checked, including neither radio checked, gives
			// 1.
			this.EcoSource = (this.rdEcoSource_ThompsonReuters.Checked ? 0 : 1);
			base.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The boxes and Reverse are usable only in selection mode; the other modes ignore the
		/// boxes' checked states in BtnOK_Click.
		/// </summary>
		private void RdNationSelection_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdNationSelection.Checked)
			{
				foreach (CustomCheckbox customCheckbox in this.lstNation)
				{
					customCheckbox.Enabled = true;
				}
				this.btnReverse.Enabled = true;
				return;
			}
			foreach (CustomCheckbox customCheckbox2 in this.lstNation)
			{
				customCheckbox2.Enabled = false;
			}
			this.btnReverse.Enabled = false;
		}

		/// <summary>
		/// Inverts only when at least one box is unchecked, so the result never leaves zero boxes
		/// checked. Example: 27 boxes with 5 checked gives 22 checked; with all 27 checked nothing
		/// happens.
		/// </summary>
		private void BtnReverse_Click(object sender, EventArgs e)
		{
			this.isReverseAction = true;
			if (this.iNumberOfChecked_Nation < this.lstNation.Count)
			{
				for (int i = 0; i < this.lstNation.Count; i++)
				{
					this.lstNation[i].Checked = !this.lstNation[i].Checked;
				}
				this.iNumberOfChecked_Nation = this.lstNation.Count - this.iNumberOfChecked_Nation;
			}
			this.isReverseAction = false;
		}

		/// <summary>
		/// All disables the three level boxes without changing their checks.
		/// </summary>
		private void ChkImportanceAll_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkImportanceAll.Checked)
			{
				this.chkImportanceHeat.Enabled = false;
				this.chkImportanceHot.Enabled = false;
				this.chkImportanceSuperHot.Enabled = false;
				return;
			}
			this.chkImportanceHeat.Enabled = true;
			this.chkImportanceHot.Enabled = true;
			this.chkImportanceSuperHot.Enabled = true;
		}

		/// <summary>
		/// Base setup runs first. This override then loads captions from the STR_GS_Setting_01
		/// resource set for _culInfo and applies ThemeStore colours and font. The nation boxes keep
		/// their InitializeComponent labels, which the constructor and OK match as whole trimmed
		/// text.
		/// </summary>
		protected override void setupControlsEN()
		{
			base.setupControlsEN();
			ResourceManager resourceManager = new ResourceManager("Penguin.Resources.STR_GS_Setting_01", Assembly.GetExecutingAssembly());
			this.Text = resourceManager.GetString("EconomicIndicator_Setting", this._culInfo);
			this.gbEconomicIndicatorSource.BorderColor = ThemeStore.GetInstance().BorderColor;
			this.gbEconomicIndicatorSource.TextColor = ThemeStore.GetInstance().TextColor;
			this.gbEconomicIndicatorSource.Font = ThemeStore.GetInstance().BaseFont;
			this.gbEconomicIndicatorSource.Text = resourceManager.GetString("gbEconomicIndicatorSource", this._culInfo);
			this.gbImportance.BorderColor = ThemeStore.GetInstance().BorderColor;
			this.gbImportance.TextColor = ThemeStore.GetInstance().TextColor;
			this.gbImportance.Font = ThemeStore.GetInstance().BaseFont;
			this.gbImportance.Text = resourceManager.GetString("gbImportance", this._culInfo);
			this.gbNation.BorderColor = ThemeStore.GetInstance().BorderColor;
			this.gbNation.TextColor = ThemeStore.GetInstance().TextColor;
			this.gbNation.Font = ThemeStore.GetInstance().BaseFont;
			this.gbNation.Text = resourceManager.GetString("gbNation", this._culInfo);
			this.chkImportanceAll.Text = resourceManager.GetString("chkAll", this._culInfo);
			// The Third variant uses fixed English level labels and hides the source group.
			if (ProgramVariant.Current == ProgramVariant.Numbers.Third)
			{
				this.chkImportanceHeat.Text = "Heat";
				this.chkImportanceHot.Text = "Hot";
				this.chkImportanceSuperHot.Text = "SuperHot";
				this.gbEconomicIndicatorSource.Visible = false;
			}
			else
			{
				this.chkImportanceHeat.Text = resourceManager.GetString("chkImportance4", this._culInfo);
				this.chkImportanceHot.Text = resourceManager.GetString("chkImportance5", this._culInfo);
				this.chkImportanceSuperHot.Text = resourceManager.GetString("chkImportance6", this._culInfo);
				this.gbEconomicIndicatorSource.Visible = true;
			}
			this.chkImportanceAll.ForeColor = ThemeStore.GetInstance().TextColor;
			this.chkImportanceHeat.ForeColor = ThemeStore.GetInstance().TextColor;
			this.chkImportanceHot.ForeColor = ThemeStore.GetInstance().TextColor;
			this.chkImportanceSuperHot.ForeColor = ThemeStore.GetInstance().TextColor;
			this.rdEcoSource_ThompsonReuters.ForeColor = ThemeStore.GetInstance().TextColor;
			this.rdEcoSource_Sylenex24.ForeColor = ThemeStore.GetInstance().TextColor;
			this.rdNationAll.ForeColor = ThemeStore.GetInstance().TextColor;
			this.rdMyCurrency.ForeColor = ThemeStore.GetInstance().TextColor;
			this.rdNationSelection.ForeColor = ThemeStore.GetInstance().TextColor;
			this.rdNationAll.Text = resourceManager.GetString("rdNationAll", this._culInfo);
			this.rdMyCurrency.Text = resourceManager.GetString("rdMyCurrency", this._culInfo);
			this.rdNationSelection.Text = resourceManager.GetString("rdNationSelection", this._culInfo);
			this.btnOK.Text = resourceManager.GetString("btnOK", this._culInfo);
			this.btnCancel.Text = resourceManager.GetString("btnCancel_", this._culInfo);
			this.btnReverse.Text = resourceManager.GetString("btnReverse", this._culInfo);
			this.rdEcoSource_ThompsonReuters.Text = resourceManager.GetString("rdEcoSource_ThompsonReuters", this._culInfo);
			this.rdEcoSource_Sylenex24.Text = resourceManager.GetString("rdEcoSource_Sylenex24", this._culInfo);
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
		/// Builds a top-down, auto-sizing flow panel that holds the source group, the importance
		/// group, the nation group and the button panel. The nation panel is a three-column grid
		/// with box columns at x 8, 99 and 190 and rows from y 9 to 278; the last row holds CZK,
		/// THB and ILS. Each flag sits 17 pixels right of its box and 2 to 3 pixels higher.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbEconomicIndicatorSource = new Penguin.Controls.CustomGroupBox();
			this.gbImportance = new Penguin.Controls.CustomGroupBox();
			this.chkImportanceSuperHot = new Penguin.Controls.CustomCheckbox();
			this.rdEcoSource_Sylenex24 = new Penguin.Controls.CustomRadiobutton();
			this.rdEcoSource_ThompsonReuters = new Penguin.Controls.CustomRadiobutton();
			this.chkImportanceHot = new Penguin.Controls.CustomCheckbox();
			this.chkImportanceHeat = new Penguin.Controls.CustomCheckbox();
			this.chkImportanceAll = new Penguin.Controls.CustomCheckbox();
			this.gbNation = new Penguin.Controls.CustomGroupBox();
			this.btnReverse = new Penguin.Controls.Components.PCButton();
			this.rdNationSelection = new Penguin.Controls.CustomRadiobutton();
			this.rdMyCurrency = new Penguin.Controls.CustomRadiobutton();
			this.rdNationAll = new Penguin.Controls.CustomRadiobutton();
			this.pnNationSelection = new System.Windows.Forms.Panel();
			this.picBRL = new System.Windows.Forms.PictureBox();
			this.picHUF = new System.Windows.Forms.PictureBox();
			this.chkBRL = new Penguin.Controls.CustomCheckbox();
			this.chkHUF = new Penguin.Controls.CustomCheckbox();
			this.picSGD = new System.Windows.Forms.PictureBox();
			this.chkSGD = new Penguin.Controls.CustomCheckbox();
			this.picCHF = new System.Windows.Forms.PictureBox();
			this.picTRY = new System.Windows.Forms.PictureBox();
			this.chkCHF = new Penguin.Controls.CustomCheckbox();
			this.chkTRY = new Penguin.Controls.CustomCheckbox();
			this.picNZD = new System.Windows.Forms.PictureBox();
			this.chkNZD = new Penguin.Controls.CustomCheckbox();
			this.picFRA = new System.Windows.Forms.PictureBox();
			this.picMXN = new System.Windows.Forms.PictureBox();
			this.chkFRA = new Penguin.Controls.CustomCheckbox();
			this.chkMXN = new Penguin.Controls.CustomCheckbox();
			this.picAUD = new System.Windows.Forms.PictureBox();
			this.chkAUD = new Penguin.Controls.CustomCheckbox();
			this.picGER = new System.Windows.Forms.PictureBox();
			this.picSEK = new System.Windows.Forms.PictureBox();
			this.chkGER = new Penguin.Controls.CustomCheckbox();
			this.chkSEK = new Penguin.Controls.CustomCheckbox();
			this.picCAD = new System.Windows.Forms.PictureBox();
			this.chkCAD = new Penguin.Controls.CustomCheckbox();
			this.picEUR = new System.Windows.Forms.PictureBox();
			this.picRUB = new System.Windows.Forms.PictureBox();
			this.chkEUR = new Penguin.Controls.CustomCheckbox();
			this.chkRUB = new Penguin.Controls.CustomCheckbox();
			this.picPLN = new System.Windows.Forms.PictureBox();
			this.chkPNL = new Penguin.Controls.CustomCheckbox();
			this.pictGBP = new System.Windows.Forms.PictureBox();
			this.picZar = new System.Windows.Forms.PictureBox();
			this.chkGBP = new Penguin.Controls.CustomCheckbox();
			this.chkZar = new Penguin.Controls.CustomCheckbox();
			this.picKRW = new System.Windows.Forms.PictureBox();
			this.chkKRW = new Penguin.Controls.CustomCheckbox();
			this.picUSD = new System.Windows.Forms.PictureBox();
			this.picCNY = new System.Windows.Forms.PictureBox();
			this.chkUSD = new Penguin.Controls.CustomCheckbox();
			this.chkCNY = new Penguin.Controls.CustomCheckbox();
			this.picNOK = new System.Windows.Forms.PictureBox();
			this.chkNOK = new Penguin.Controls.CustomCheckbox();
			this.picJPY = new System.Windows.Forms.PictureBox();
			this.picHKD = new System.Windows.Forms.PictureBox();
			this.chkJPY = new Penguin.Controls.CustomCheckbox();
			this.chkHKD = new Penguin.Controls.CustomCheckbox();
			this.picIRN = new System.Windows.Forms.PictureBox();
			this.chkINR = new Penguin.Controls.CustomCheckbox();
			this.picCZK = new System.Windows.Forms.PictureBox();
			this.chkCZK = new Penguin.Controls.CustomCheckbox();
			this.picTHB = new System.Windows.Forms.PictureBox();
			this.chkTHB = new Penguin.Controls.CustomCheckbox();
			this.picILS = new System.Windows.Forms.PictureBox();
			this.chkILS = new Penguin.Controls.CustomCheckbox();
			this.btnOK = new Penguin.Controls.Components.PCButton();
			this.btnCancel = new Penguin.Controls.Components.PCButton();
			this.pnButtonsArea = new System.Windows.Forms.Panel();
			this.flMainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.gbEconomicIndicatorSource.SuspendLayout();
			this.gbImportance.SuspendLayout();
			this.gbNation.SuspendLayout();
			this.pnNationSelection.SuspendLayout();
			this.pnButtonsArea.SuspendLayout();
			this.flMainPanel.SuspendLayout();
			base.SuspendLayout();
			this.flMainPanel.AutoSize = true;
			this.flMainPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flMainPanel.FlowDirection = FlowDirection.TopDown;
			this.flMainPanel.Location = new Point(0, 0);
			this.flMainPanel.Controls.Add(this.gbEconomicIndicatorSource);
			this.flMainPanel.Controls.Add(this.gbImportance);
			this.flMainPanel.Controls.Add(this.gbNation);
			this.flMainPanel.Controls.Add(this.pnButtonsArea);
			this.flMainPanel.Padding = new Padding(3, 3, 3, 3);
			this.flMainPanel.Name = "flMainPanel";
			this.flMainPanel.Size = new Size(314, 504);
			this.flMainPanel.TabIndex = 0;
			this.gbEconomicIndicatorSource.BorderColor = Color.Black;
			this.gbEconomicIndicatorSource.BorderSize = 1;
			this.gbEconomicIndicatorSource.Controls.Add(this.rdEcoSource_ThompsonReuters);
			this.gbEconomicIndicatorSource.Controls.Add(this.rdEcoSource_Sylenex24);
			this.gbEconomicIndicatorSource.Location = new Point(8, 7);
			this.gbEconomicIndicatorSource.Name = "gbEconomicIndicatorSource";
			this.gbEconomicIndicatorSource.Size = new Size(304, 50);
			this.gbEconomicIndicatorSource.TabIndex = 0;
			this.gbEconomicIndicatorSource.TextColor = Color.Black;
			this.rdEcoSource_ThompsonReuters.AutoSize = true;
			this.rdEcoSource_ThompsonReuters.DisableForeColor = Color.FromArgb(153, 153, 153);
			this.rdEcoSource_ThompsonReuters.Location = new Point(16, 25);
			this.rdEcoSource_ThompsonReuters.Margin = new Padding(2);
			this.rdEcoSource_ThompsonReuters.Name = "rdEcoSource_ThompsonReuters";
			this.rdEcoSource_ThompsonReuters.Size = new Size(55, 17);
			this.rdEcoSource_ThompsonReuters.TabIndex = 1;
			this.rdEcoSource_ThompsonReuters.Text = "rdThompson";
			this.rdEcoSource_ThompsonReuters.UseVisualStyleBackColor = true;
			this.rdEcoSource_Sylenex24.AutoSize = true;
			this.rdEcoSource_Sylenex24.DisableForeColor = Color.FromArgb(153, 153, 153);
			this.rdEcoSource_Sylenex24.Location = new Point(150, 25);
			this.rdEcoSource_Sylenex24.Margin = new Padding(2);
			this.rdEcoSource_Sylenex24.Name = "rdEcoSource_Sylenex24";
			this.rdEcoSource_Sylenex24.Size = new Size(55, 17);
			this.rdEcoSource_Sylenex24.TabIndex = 1;
			this.rdEcoSource_Sylenex24.Text = "rdSylenex24";
			this.rdEcoSource_Sylenex24.UseVisualStyleBackColor = true;
			this.gbImportance.BorderColor = Color.Black;
			this.gbImportance.BorderSize = 1;
			this.gbImportance.Controls.Add(this.chkImportanceSuperHot);
			this.gbImportance.Controls.Add(this.chkImportanceHot);
			this.gbImportance.Controls.Add(this.chkImportanceHeat);
			this.gbImportance.Controls.Add(this.chkImportanceAll);
			this.gbImportance.Location = new Point(8, 7);
			this.gbImportance.Name = "gbImportance";
			this.gbImportance.Size = new Size(304, 68);
			this.gbImportance.TabIndex = 0;
			this.gbImportance.TextColor = Color.Black;
			this.chkImportanceSuperHot.AutoSize = true;
			this.chkImportanceSuperHot.DisableForeColor = Color.FromArgb(153, 153, 153);
			this.chkImportanceSuperHot.Location = new Point(225, 45);
			this.chkImportanceSuperHot.Margin = new Padding(2);
			this.chkImportanceSuperHot.Name = "chkImportanceSuperHot";
			this.chkImportanceSuperHot.Size = new Size(86, 17);
			this.chkImportanceSuperHot.TabIndex = 3;
			this.chkImportanceSuperHot.Text = "SuperHot";
			this.chkImportanceSuperHot.UseVisualStyleBackColor = true;
			this.chkImportanceHot.AutoSize = true;
			this.chkImportanceHot.DisableForeColor = Color.FromArgb(153, 153, 153);
			this.chkImportanceHot.Location = new Point(130, 45);
			this.chkImportanceHot.Margin = new Padding(2);
			this.chkImportanceHot.Name = "chkImportanceHot";
			this.chkImportanceHot.Size = new Size(49, 17);
			this.chkImportanceHot.TabIndex = 2;
			this.chkImportanceHot.Text = "Hot";
			this.chkImportanceHot.UseVisualStyleBackColor = true;
			this.chkImportanceHeat.AutoSize = true;
			this.chkImportanceHeat.DisableForeColor = Color.FromArgb(153, 153, 153);
			this.chkImportanceHeat.Location = new Point(30, 45);
			this.chkImportanceHeat.Margin = new Padding(2);
			this.chkImportanceHeat.Name = "chkImportanceHeat";
			this.chkImportanceHeat.Size = new Size(55, 17);
			this.chkImportanceHeat.TabIndex = 1;
			this.chkImportanceHeat.Text = "심함";
			this.chkImportanceHeat.UseVisualStyleBackColor = true;
			this.chkImportanceAll.AutoSize = true;
			this.chkImportanceAll.DisableForeColor = Color.FromArgb(153, 153, 153);
			this.chkImportanceAll.Location = new Point(16, 25);
			this.chkImportanceAll.Margin = new Padding(2);
			this.chkImportanceAll.Name = "chkImportanceAll";
			this.chkImportanceAll.Size = new Size(43, 17);
			this.chkImportanceAll.TabIndex = 0;
			this.chkImportanceAll.Text = "전체";
			this.chkImportanceAll.UseVisualStyleBackColor = true;
			this.gbNation.BorderColor = Color.Black;
			this.gbNation.BorderSize = 1;
			this.gbNation.Controls.Add(this.btnReverse);
			this.gbNation.Controls.Add(this.rdNationSelection);
			this.gbNation.Controls.Add(this.rdMyCurrency);
			this.gbNation.Controls.Add(this.rdNationAll);
			this.gbNation.Controls.Add(this.pnNationSelection);
			this.gbNation.Location = new Point(8, 81);
			this.gbNation.Name = "gbNation";
			this.gbNation.Size = new Size(304, 390);
			this.gbNation.TabIndex = 1;
			this.gbNation.TextColor = Color.Black;
			this.btnReverse.BackColor = Color.Transparent;
			this.btnReverse.Location = new Point(214, 58);
			this.btnReverse.Margin = new Padding(2);
			this.btnReverse.Name = "btnReverse";
			this.btnReverse.ReadOnly = false;
			this.btnReverse.Size = new Size(82, 21);
			this.btnReverse.TabIndex = 10;
			this.btnReverse.Text = "Reverse";
			this.btnReverse.UseVisualStyleBackColor = false;
			this.rdNationSelection.AutoSize = true;
			this.rdNationSelection.DisableForeColor = Color.Empty;
			this.rdNationSelection.Location = new Point(10, 58);
			this.rdNationSelection.Margin = new Padding(2);
			this.rdNationSelection.Name = "rdNationSelection";
			this.rdNationSelection.Size = new Size(68, 18);
			this.rdNationSelection.TabIndex = 9;
			this.rdNationSelection.TabStop = true;
			this.rdNationSelection.Text = "선택 ";
			this.rdNationSelection.UseVisualStyleBackColor = true;
			this.rdMyCurrency.AutoSize = true;
			this.rdMyCurrency.DisableForeColor = Color.Empty;
			this.rdMyCurrency.Location = new Point(9, 36);
			this.rdMyCurrency.Margin = new Padding(2);
			this.rdMyCurrency.Name = "rdMyCurrency";
			this.rdMyCurrency.Size = new Size(86, 18);
			this.rdMyCurrency.TabIndex = 8;
			this.rdMyCurrency.TabStop = true;
			this.rdMyCurrency.Text = "거래통화";
			this.rdMyCurrency.UseVisualStyleBackColor = true;
			this.rdNationAll.AutoSize = true;
			this.rdNationAll.DisableForeColor = Color.Empty;
			this.rdNationAll.Location = new Point(9, 13);
			this.rdNationAll.Margin = new Padding(2);
			this.rdNationAll.Name = "rdNationAll";
			this.rdNationAll.Size = new Size(33, 18);
			this.rdNationAll.TabIndex = 7;
			this.rdNationAll.TabStop = true;
			this.rdNationAll.Text = "전체";
			this.rdNationAll.UseVisualStyleBackColor = true;
			this.pnNationSelection.BackColor = Color.White;
			this.pnNationSelection.Controls.Add(this.picBRL);
			this.pnNationSelection.Controls.Add(this.picHUF);
			this.pnNationSelection.Controls.Add(this.chkBRL);
			this.pnNationSelection.Controls.Add(this.chkHUF);
			this.pnNationSelection.Controls.Add(this.picSGD);
			this.pnNationSelection.Controls.Add(this.chkSGD);
			this.pnNationSelection.Controls.Add(this.picCHF);
			this.pnNationSelection.Controls.Add(this.picTRY);
			this.pnNationSelection.Controls.Add(this.chkCHF);
			this.pnNationSelection.Controls.Add(this.chkTRY);
			this.pnNationSelection.Controls.Add(this.picNZD);
			this.pnNationSelection.Controls.Add(this.chkNZD);
			this.pnNationSelection.Controls.Add(this.picFRA);
			this.pnNationSelection.Controls.Add(this.picMXN);
			this.pnNationSelection.Controls.Add(this.chkFRA);
			this.pnNationSelection.Controls.Add(this.chkMXN);
			this.pnNationSelection.Controls.Add(this.picAUD);
			this.pnNationSelection.Controls.Add(this.chkAUD);
			this.pnNationSelection.Controls.Add(this.picGER);
			this.pnNationSelection.Controls.Add(this.picSEK);
			this.pnNationSelection.Controls.Add(this.chkGER);
			this.pnNationSelection.Controls.Add(this.chkSEK);
			this.pnNationSelection.Controls.Add(this.picCAD);
			this.pnNationSelection.Controls.Add(this.chkCAD);
			this.pnNationSelection.Controls.Add(this.picEUR);
			this.pnNationSelection.Controls.Add(this.picRUB);
			this.pnNationSelection.Controls.Add(this.chkEUR);
			this.pnNationSelection.Controls.Add(this.chkRUB);
			this.pnNationSelection.Controls.Add(this.picPLN);
			this.pnNationSelection.Controls.Add(this.chkPNL);
			this.pnNationSelection.Controls.Add(this.pictGBP);
			this.pnNationSelection.Controls.Add(this.picZar);
			this.pnNationSelection.Controls.Add(this.chkGBP);
			this.pnNationSelection.Controls.Add(this.chkZar);
			this.pnNationSelection.Controls.Add(this.picKRW);
			this.pnNationSelection.Controls.Add(this.chkKRW);
			this.pnNationSelection.Controls.Add(this.picUSD);
			this.pnNationSelection.Controls.Add(this.picCNY);
			this.pnNationSelection.Controls.Add(this.chkUSD);
			this.pnNationSelection.Controls.Add(this.chkCNY);
			this.pnNationSelection.Controls.Add(this.picNOK);
			this.pnNationSelection.Controls.Add(this.chkNOK);
			this.pnNationSelection.Controls.Add(this.picJPY);
			this.pnNationSelection.Controls.Add(this.picHKD);
			this.pnNationSelection.Controls.Add(this.chkJPY);
			this.pnNationSelection.Controls.Add(this.chkHKD);
			this.pnNationSelection.Controls.Add(this.picIRN);
			this.pnNationSelection.Controls.Add(this.chkINR);
			this.pnNationSelection.Controls.Add(this.picCZK);
			this.pnNationSelection.Controls.Add(this.chkCZK);
			this.pnNationSelection.Controls.Add(this.picTHB);
			this.pnNationSelection.Controls.Add(this.chkTHB);
			this.pnNationSelection.Controls.Add(this.picILS);
			this.pnNationSelection.Controls.Add(this.chkILS);
			this.pnNationSelection.Location = new Point(9, 84);
			this.pnNationSelection.Margin = new Padding(2);
			this.pnNationSelection.Name = "pnNationSelection";
			this.pnNationSelection.Size = new Size(286, 301);
			this.pnNationSelection.TabIndex = 6;
			this.picCZK.BackgroundImageLayout = ImageLayout.Stretch;
			this.picCZK.BackgroundImage = Penguin.Properties.Resources.flag_l_czk;
			this.picCZK.BackColor = Color.Black;
			this.picCZK.Location = new Point(25, 275);
			this.picCZK.Margin = new Padding(2);
			this.picCZK.Name = "picCZK";
			this.picCZK.Size = new Size(30, 20);
			this.picCZK.TabIndex = 43;
			this.picCZK.TabStop = false;
			this.picBRL.BackgroundImage = Penguin.Properties.Resources.flag_l_brl;
			this.picBRL.BackgroundImageLayout = ImageLayout.Stretch;
			this.picBRL.Location = new Point(25, 242);
			this.picBRL.Margin = new Padding(2);
			this.picBRL.Name = "picBRL";
			this.picBRL.Size = new Size(30, 20);
			this.picBRL.TabIndex = 43;
			this.picBRL.TabStop = false;
			this.picILS.BackgroundImageLayout = ImageLayout.Stretch;
			this.picILS.BackgroundImage = Penguin.Properties.Resources.flag_l_ils;
			this.picILS.BackColor = Color.Black;
			this.picILS.Location = new Point(207, 275);
			this.picILS.Margin = new Padding(2);
			this.picILS.Name = "picILS";
			this.picILS.Size = new Size(30, 20);
			this.picILS.TabIndex = 47;
			this.picILS.TabStop = false;
			this.picHUF.BackgroundImage = Penguin.Properties.Resources.flag_l_huf;
			this.picHUF.BackgroundImageLayout = ImageLayout.Stretch;
			this.picHUF.Location = new Point(207, 242);
			this.picHUF.Margin = new Padding(2);
			this.picHUF.Name = "picHUF";
			this.picHUF.Size = new Size(30, 20);
			this.picHUF.TabIndex = 47;
			this.picHUF.TabStop = false;
			this.chkCZK.AutoSize = true;
			this.chkCZK.DisableForeColor = Color.Empty;
			this.chkCZK.Location = new Point(8, 278);
			this.chkCZK.Margin = new Padding(2);
			this.chkCZK.Name = "chkCZK";
			this.chkCZK.Size = new Size(88, 17);
			this.chkCZK.TabIndex = 42;
			this.chkCZK.Text = "체코 - CZK";
			this.chkCZK.UseVisualStyleBackColor = true;
			this.chkTHB.AutoSize = true;
			this.chkTHB.DisableForeColor = Color.Empty;
			this.chkTHB.Location = new Point(99, 278);
			this.chkTHB.Margin = new Padding(2);
			this.chkTHB.Name = "chkTHB";
			this.chkTHB.Size = new Size(90, 17);
			this.chkTHB.TabIndex = 44;
			this.chkTHB.Text = "태국 - THB";
			this.chkTHB.UseVisualStyleBackColor = true;
			this.chkILS.AutoSize = true;
			this.chkILS.DisableForeColor = Color.Empty;
			this.chkILS.Location = new Point(190, 278);
			this.chkILS.Margin = new Padding(2);
			this.chkILS.Name = "chkILS";
			this.chkILS.Size = new Size(88, 17);
			this.chkILS.TabIndex = 46;
			this.chkILS.Text = "이스라엘 - ILS";
			this.chkILS.UseVisualStyleBackColor = true;
			this.chkBRL.AutoSize = true;
			this.chkBRL.DisableForeColor = Color.Empty;
			this.chkBRL.Location = new Point(8, 245);
			this.chkBRL.Margin = new Padding(2);
			this.chkBRL.Name = "chkBRL";
			this.chkBRL.Size = new Size(88, 17);
			this.chkBRL.TabIndex = 42;
			this.chkBRL.Text = "브라질 - BRL";
			this.chkBRL.UseVisualStyleBackColor = true;
			this.chkHUF.AutoSize = true;
			this.chkHUF.DisableForeColor = Color.Empty;
			this.chkHUF.Location = new Point(190, 245);
			this.chkHUF.Margin = new Padding(2);
			this.chkHUF.Name = "chkHUF";
			this.chkHUF.Size = new Size(88, 17);
			this.chkHUF.TabIndex = 46;
			this.chkHUF.Text = "헝가리 - HUF";
			this.chkHUF.UseVisualStyleBackColor = true;
			this.picTHB.BackgroundImageLayout = ImageLayout.Stretch;
			this.picTHB.BackgroundImage = Penguin.Properties.Resources.flag_l_thb;
			this.picTHB.BackColor = Color.Black;
			this.picTHB.Location = new Point(116, 275);
			this.picTHB.Margin = new Padding(2);
			this.picTHB.Name = "picTHB";
			this.picTHB.Size = new Size(30, 20);
			this.picTHB.TabIndex = 45;
			this.picTHB.TabStop = false;
			this.picSGD.BackgroundImage = Penguin.Properties.Resources.flag_l_sgd;
			this.picSGD.BackgroundImageLayout = ImageLayout.Stretch;
			this.picSGD.Location = new Point(116, 242);
			this.picSGD.Margin = new Padding(2);
			this.picSGD.Name = "picSGD";
			this.picSGD.Size = new Size(30, 20);
			this.picSGD.TabIndex = 45;
			this.picSGD.TabStop = false;
			this.chkSGD.AutoSize = true;
			this.chkSGD.DisableForeColor = Color.Empty;
			this.chkSGD.Location = new Point(99, 245);
			this.chkSGD.Margin = new Padding(2);
			this.chkSGD.Name = "chkSGD";
			this.chkSGD.Size = new Size(90, 17);
			this.chkSGD.TabIndex = 44;
			this.chkSGD.Text = "싱가폴 - SGD";
			this.chkSGD.UseVisualStyleBackColor = true;
			this.picCHF.BackgroundImage = Penguin.Properties.Resources.flag_l_chf;
			this.picCHF.BackgroundImageLayout = ImageLayout.Stretch;
			this.picCHF.Location = new Point(25, 209);
			this.picCHF.Margin = new Padding(2);
			this.picCHF.Name = "picCHF";
			this.picCHF.Size = new Size(30, 20);
			this.picCHF.TabIndex = 37;
			this.picCHF.TabStop = false;
			this.picTRY.BackgroundImage = Penguin.Properties.Resources.flag_l_try;
			this.picTRY.BackgroundImageLayout = ImageLayout.Stretch;
			this.picTRY.Location = new Point(207, 209);
			this.picTRY.Margin = new Padding(2);
			this.picTRY.Name = "picTRY";
			this.picTRY.Size = new Size(30, 20);
			this.picTRY.TabIndex = 41;
			this.picTRY.TabStop = false;
			this.chkCHF.AutoSize = true;
			this.chkCHF.DisableForeColor = Color.Empty;
			this.chkCHF.Location = new Point(8, 212);
			this.chkCHF.Margin = new Padding(2);
			this.chkCHF.Name = "chkCHF";
			this.chkCHF.Size = new Size(89, 17);
			this.chkCHF.TabIndex = 36;
			this.chkCHF.Text = "스위스 - CHF";
			this.chkCHF.UseVisualStyleBackColor = true;
			this.chkTRY.AutoSize = true;
			this.chkTRY.DisableForeColor = Color.Empty;
			this.chkTRY.Location = new Point(190, 212);
			this.chkTRY.Margin = new Padding(2);
			this.chkTRY.Name = "chkTRY";
			this.chkTRY.Size = new Size(89, 17);
			this.chkTRY.TabIndex = 40;
			this.chkTRY.Text = "터키 - TRY";
			this.chkTRY.UseVisualStyleBackColor = true;
			this.picNZD.BackgroundImage = Penguin.Properties.Resources.flag_l_nzd;
			this.picNZD.BackgroundImageLayout = ImageLayout.Stretch;
			this.picNZD.Location = new Point(116, 209);
			this.picNZD.Margin = new Padding(2);
			this.picNZD.Name = "picNZD";
			this.picNZD.Size = new Size(30, 20);
			this.picNZD.TabIndex = 39;
			this.picNZD.TabStop = false;
			this.chkNZD.AutoSize = true;
			this.chkNZD.DisableForeColor = Color.Empty;
			this.chkNZD.Location = new Point(99, 212);
			this.chkNZD.Margin = new Padding(2);
			this.chkNZD.Name = "chkNZD";
			this.chkNZD.Size = new Size(88, 17);
			this.chkNZD.TabIndex = 38;
			this.chkNZD.Text = "뉴질랜드 - NZD";
			this.chkNZD.UseVisualStyleBackColor = true;
			this.picFRA.BackgroundImage = Penguin.Properties.Resources.flag_l_fra;
			this.picFRA.BackgroundImageLayout = ImageLayout.Stretch;
			this.picFRA.Location = new Point(25, 175);
			this.picFRA.Margin = new Padding(2);
			this.picFRA.Name = "picFRA";
			this.picFRA.Size = new Size(30, 20);
			this.picFRA.TabIndex = 31;
			this.picFRA.TabStop = false;
			this.picMXN.BackgroundImage = Penguin.Properties.Resources.flag_l_mxn;
			this.picMXN.BackgroundImageLayout = ImageLayout.Stretch;
			this.picMXN.Location = new Point(207, 175);
			this.picMXN.Margin = new Padding(2);
			this.picMXN.Name = "picMXN";
			this.picMXN.Size = new Size(30, 20);
			this.picMXN.TabIndex = 35;
			this.picMXN.TabStop = false;
			this.chkFRA.AutoSize = true;
			this.chkFRA.DisableForeColor = Color.Empty;
			this.chkFRA.Location = new Point(8, 178);
			this.chkFRA.Margin = new Padding(2);
			this.chkFRA.Name = "chkFRA";
			this.chkFRA.Size = new Size(88, 17);
			this.chkFRA.TabIndex = 30;
			this.chkFRA.Text = "프랑스 - FRA";
			this.chkFRA.UseVisualStyleBackColor = true;
			this.chkMXN.AutoSize = true;
			this.chkMXN.DisableForeColor = Color.Empty;
			this.chkMXN.Location = new Point(190, 178);
			this.chkMXN.Margin = new Padding(2);
			this.chkMXN.Name = "chkMXN";
			this.chkMXN.Size = new Size(91, 17);
			this.chkMXN.TabIndex = 34;
			this.chkMXN.Text = "멕시코 - MXN";
			this.chkMXN.UseVisualStyleBackColor = true;
			this.picAUD.BackgroundImage = Penguin.Properties.Resources.flag_l_aud;
			this.picAUD.BackgroundImageLayout = ImageLayout.Stretch;
			this.picAUD.Location = new Point(116, 175);
			this.picAUD.Margin = new Padding(2);
			this.picAUD.Name = "picAUD";
			this.picAUD.Size = new Size(30, 20);
			this.picAUD.TabIndex = 33;
			this.picAUD.TabStop = false;
			this.chkAUD.AutoSize = true;
			this.chkAUD.DisableForeColor = Color.Empty;
			this.chkAUD.Location = new Point(99, 178);
			this.chkAUD.Margin = new Padding(2);
			this.chkAUD.Name = "chkAUD";
			this.chkAUD.Size = new Size(89, 17);
			this.chkAUD.TabIndex = 32;
			this.chkAUD.Text = "호주 - AUD";
			this.chkAUD.UseVisualStyleBackColor = true;
			this.picGER.BackgroundImage = Penguin.Properties.Resources.flag_l_ger;
			this.picGER.BackgroundImageLayout = ImageLayout.Stretch;
			this.picGER.Location = new Point(25, 141);
			this.picGER.Margin = new Padding(2);
			this.picGER.Name = "picGER";
			this.picGER.Size = new Size(30, 20);
			this.picGER.TabIndex = 25;
			this.picGER.TabStop = false;
			this.picSEK.BackgroundImage = Penguin.Properties.Resources.flag_l_sek;
			this.picSEK.BackgroundImageLayout = ImageLayout.Stretch;
			this.picSEK.Location = new Point(207, 141);
			this.picSEK.Margin = new Padding(2);
			this.picSEK.Name = "picSEK";
			this.picSEK.Size = new Size(30, 20);
			this.picSEK.TabIndex = 29;
			this.picSEK.TabStop = false;
			this.chkGER.AutoSize = true;
			this.chkGER.DisableForeColor = Color.Empty;
			this.chkGER.Location = new Point(8, 144);
			this.chkGER.Margin = new Padding(2);
			this.chkGER.Name = "chkGER";
			this.chkGER.Size = new Size(89, 17);
			this.chkGER.TabIndex = 24;
			this.chkGER.Text = "독일 - GER";
			this.chkGER.UseVisualStyleBackColor = true;
			this.chkSEK.AutoSize = true;
			this.chkSEK.DisableForeColor = Color.Empty;
			this.chkSEK.Location = new Point(190, 144);
			this.chkSEK.Margin = new Padding(2);
			this.chkSEK.Name = "chkSEK";
			this.chkSEK.Size = new Size(88, 17);
			this.chkSEK.TabIndex = 28;
			this.chkSEK.Text = "스웨덴 - SEK";
			this.chkSEK.UseVisualStyleBackColor = true;
			this.picCAD.BackgroundImage = Penguin.Properties.Resources.flag_l_cad;
			this.picCAD.BackgroundImageLayout = ImageLayout.Stretch;
			this.picCAD.Location = new Point(116, 141);
			this.picCAD.Margin = new Padding(2);
			this.picCAD.Name = "picCAD";
			this.picCAD.Size = new Size(30, 20);
			this.picCAD.TabIndex = 27;
			this.picCAD.TabStop = false;
			this.chkCAD.AutoSize = true;
			this.chkCAD.DisableForeColor = Color.Empty;
			this.chkCAD.Location = new Point(99, 144);
			this.chkCAD.Margin = new Padding(2);
			this.chkCAD.Name = "chkCAD";
			this.chkCAD.Size = new Size(90, 17);
			this.chkCAD.TabIndex = 26;
			this.chkCAD.Text = "캐나다 - CAD";
			this.chkCAD.UseVisualStyleBackColor = true;
			this.picEUR.BackgroundImage = Penguin.Properties.Resources.flag_l_eur;
			this.picEUR.BackgroundImageLayout = ImageLayout.Stretch;
			this.picEUR.Location = new Point(25, 107);
			this.picEUR.Margin = new Padding(2);
			this.picEUR.Name = "picEUR";
			this.picEUR.Size = new Size(30, 20);
			this.picEUR.TabIndex = 19;
			this.picEUR.TabStop = false;
			this.picRUB.BackgroundImage = Penguin.Properties.Resources.flag_l_rub;
			this.picRUB.BackgroundImageLayout = ImageLayout.Stretch;
			this.picRUB.Location = new Point(207, 107);
			this.picRUB.Margin = new Padding(2);
			this.picRUB.Name = "picRUB";
			this.picRUB.Size = new Size(30, 20);
			this.picRUB.TabIndex = 23;
			this.picRUB.TabStop = false;
			this.chkEUR.AutoSize = true;
			this.chkEUR.DisableForeColor = Color.Empty;
			this.chkEUR.Location = new Point(8, 110);
			this.chkEUR.Margin = new Padding(2);
			this.chkEUR.Name = "chkEUR";
			this.chkEUR.Size = new Size(88, 17);
			this.chkEUR.TabIndex = 18;
			this.chkEUR.Text = "유럽 - EUR";
			this.chkEUR.UseVisualStyleBackColor = true;
			this.chkRUB.AutoSize = true;
			this.chkRUB.DisableForeColor = Color.Empty;
			this.chkRUB.Location = new Point(190, 110);
			this.chkRUB.Margin = new Padding(2);
			this.chkRUB.Name = "chkRUB";
			this.chkRUB.Size = new Size(89, 17);
			this.chkRUB.TabIndex = 22;
			this.chkRUB.Text = "러시아 - RUB";
			this.chkRUB.UseVisualStyleBackColor = true;
			this.picPLN.BackgroundImage = Penguin.Properties.Resources.flag_l_pln;
			this.picPLN.BackgroundImageLayout = ImageLayout.Stretch;
			this.picPLN.Location = new Point(116, 107);
			this.picPLN.Margin = new Padding(2);
			this.picPLN.Name = "picPLN";
			this.picPLN.Size = new Size(30, 20);
			this.picPLN.TabIndex = 21;
			this.picPLN.TabStop = false;
			this.chkPNL.AutoSize = true;
			this.chkPNL.DisableForeColor = Color.Empty;
			this.chkPNL.Location = new Point(99, 110);
			this.chkPNL.Margin = new Padding(2);
			this.chkPNL.Name = "chkPNL";
			this.chkPNL.Size = new Size(88, 17);
			this.chkPNL.TabIndex = 20;
			this.chkPNL.Text = "폴란드 - PLN";
			this.chkPNL.UseVisualStyleBackColor = true;
			this.pictGBP.BackgroundImage = Penguin.Properties.Resources.flag_l_gbp;
			this.pictGBP.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictGBP.Location = new Point(25, 73);
			this.pictGBP.Margin = new Padding(2);
			this.pictGBP.Name = "pictGBP";
			this.pictGBP.Size = new Size(30, 20);
			this.pictGBP.TabIndex = 13;
			this.pictGBP.TabStop = false;
			this.picZar.BackgroundImage = Penguin.Properties.Resources.flag_l_zar;
			this.picZar.BackgroundImageLayout = ImageLayout.Stretch;
			this.picZar.Location = new Point(207, 73);
			this.picZar.Margin = new Padding(2);
			this.picZar.Name = "picZar";
			this.picZar.Size = new Size(30, 20);
			this.picZar.TabIndex = 17;
			this.picZar.TabStop = false;
			this.chkGBP.AutoSize = true;
			this.chkGBP.DisableForeColor = Color.Empty;
			this.chkGBP.Location = new Point(8, 76);
			this.chkGBP.Margin = new Padding(2);
			this.chkGBP.Name = "chkGBP";
			this.chkGBP.Size = new Size(90, 17);
			this.chkGBP.TabIndex = 12;
			this.chkGBP.Text = "영국 - GBP";
			this.chkGBP.UseVisualStyleBackColor = true;
			this.chkZar.AutoSize = true;
			this.chkZar.DisableForeColor = Color.Empty;
			this.chkZar.Location = new Point(190, 76);
			this.chkZar.Margin = new Padding(2);
			this.chkZar.Name = "chkZar";
			this.chkZar.Size = new Size(88, 17);
			this.chkZar.TabIndex = 16;
			this.chkZar.Text = "남아공 - ZAR";
			this.chkZar.UseVisualStyleBackColor = true;
			this.picKRW.BackgroundImage = Penguin.Properties.Resources.flag_l_krw;
			this.picKRW.BackgroundImageLayout = ImageLayout.Stretch;
			this.picKRW.Location = new Point(116, 73);
			this.picKRW.Margin = new Padding(2);
			this.picKRW.Name = "picKRW";
			this.picKRW.Size = new Size(30, 20);
			this.picKRW.TabIndex = 15;
			this.picKRW.TabStop = false;
			this.chkKRW.AutoSize = true;
			this.chkKRW.DisableForeColor = Color.Empty;
			this.chkKRW.Location = new Point(99, 76);
			this.chkKRW.Margin = new Padding(2);
			this.chkKRW.Name = "chkKRW";
			this.chkKRW.Size = new Size(91, 17);
			this.chkKRW.TabIndex = 14;
			this.chkKRW.Text = "한국 - KRW";
			this.chkKRW.UseVisualStyleBackColor = true;
			this.picUSD.BackgroundImage = Penguin.Properties.Resources.flag_l_usd;
			this.picUSD.BackgroundImageLayout = ImageLayout.Stretch;
			this.picUSD.Location = new Point(25, 40);
			this.picUSD.Margin = new Padding(2);
			this.picUSD.Name = "picUSD";
			this.picUSD.Size = new Size(30, 20);
			this.picUSD.TabIndex = 7;
			this.picUSD.TabStop = false;
			this.picCNY.BackgroundImage = Penguin.Properties.Resources.flag_l_cny;
			this.picCNY.BackgroundImageLayout = ImageLayout.Stretch;
			this.picCNY.Location = new Point(207, 40);
			this.picCNY.Margin = new Padding(2);
			this.picCNY.Name = "picCNY";
			this.picCNY.Size = new Size(30, 20);
			this.picCNY.TabIndex = 11;
			this.picCNY.TabStop = false;
			this.chkUSD.AutoSize = true;
			this.chkUSD.DisableForeColor = Color.Empty;
			this.chkUSD.Location = new Point(8, 43);
			this.chkUSD.Margin = new Padding(2);
			this.chkUSD.Name = "chkUSD";
			this.chkUSD.Size = new Size(89, 17);
			this.chkUSD.TabIndex = 6;
			this.chkUSD.Text = "미국 - USD";
			this.chkUSD.UseVisualStyleBackColor = true;
			this.chkCNY.AutoSize = true;
			this.chkCNY.DisableForeColor = Color.Empty;
			this.chkCNY.Location = new Point(190, 43);
			this.chkCNY.Margin = new Padding(2);
			this.chkCNY.Name = "chkCNY";
			this.chkCNY.Size = new Size(90, 17);
			this.chkCNY.TabIndex = 10;
			this.chkCNY.Text = "중국 - CNY";
			this.chkCNY.UseVisualStyleBackColor = true;
			this.picNOK.BackgroundImage = Penguin.Properties.Resources.flag_l_nok;
			this.picNOK.BackgroundImageLayout = ImageLayout.Stretch;
			this.picNOK.Location = new Point(116, 40);
			this.picNOK.Margin = new Padding(2);
			this.picNOK.Name = "picNOK";
			this.picNOK.Size = new Size(30, 20);
			this.picNOK.TabIndex = 9;
			this.picNOK.TabStop = false;
			this.chkNOK.AutoSize = true;
			this.chkNOK.DisableForeColor = Color.Empty;
			this.chkNOK.Location = new Point(99, 43);
			this.chkNOK.Margin = new Padding(2);
			this.chkNOK.Name = "chkNOK";
			this.chkNOK.Size = new Size(90, 17);
			this.chkNOK.TabIndex = 8;
			this.chkNOK.Text = "노르웨이 - NOK";
			this.chkNOK.UseVisualStyleBackColor = true;
			this.picJPY.BackgroundImage = Penguin.Properties.Resources.flag_l_jpy;
			this.picJPY.BackgroundImageLayout = ImageLayout.Stretch;
			this.picJPY.Location = new Point(25, 7);
			this.picJPY.Margin = new Padding(2);
			this.picJPY.Name = "picJPY";
			this.picJPY.Size = new Size(30, 20);
			this.picJPY.TabIndex = 1;
			this.picJPY.TabStop = false;
			this.picHKD.BackgroundImage = Penguin.Properties.Resources.flag_l_hkd;
			this.picHKD.BackgroundImageLayout = ImageLayout.Stretch;
			this.picHKD.Location = new Point(207, 7);
			this.picHKD.Margin = new Padding(2);
			this.picHKD.Name = "picHKD";
			this.picHKD.Size = new Size(30, 20);
			this.picHKD.TabIndex = 5;
			this.picHKD.TabStop = false;
			this.chkJPY.AutoSize = true;
			this.chkJPY.DisableForeColor = Color.Empty;
			this.chkJPY.Location = new Point(8, 9);
			this.chkJPY.Margin = new Padding(2);
			this.chkJPY.Name = "chkJPY";
			this.chkJPY.Size = new Size(88, 17);
			this.chkJPY.TabIndex = 0;
			this.chkJPY.Text = "일본 - JPY";
			this.chkJPY.UseVisualStyleBackColor = true;
			this.chkHKD.AutoSize = true;
			this.chkHKD.DisableForeColor = Color.Empty;
			this.chkHKD.Location = new Point(190, 9);
			this.chkHKD.Margin = new Padding(2);
			this.chkHKD.Name = "chkHKD";
			this.chkHKD.Size = new Size(89, 17);
			this.chkHKD.TabIndex = 4;
			this.chkHKD.Text = "홍콩 - HKD";
			this.chkHKD.UseVisualStyleBackColor = true;
			this.picIRN.BackgroundImage = Penguin.Properties.Resources.flag_l_inr;
			this.picIRN.BackgroundImageLayout = ImageLayout.Stretch;
			this.picIRN.Location = new Point(116, 7);
			this.picIRN.Margin = new Padding(2);
			this.picIRN.Name = "picIRN";
			this.picIRN.Size = new Size(30, 20);
			this.picIRN.TabIndex = 3;
			this.picIRN.TabStop = false;
			this.chkINR.AutoSize = true;
			this.chkINR.DisableForeColor = Color.Empty;
			this.chkINR.Location = new Point(99, 9);
			this.chkINR.Margin = new Padding(2);
			this.chkINR.Name = "chkINR";
			this.chkINR.Size = new Size(84, 17);
			this.chkINR.TabIndex = 2;
			this.chkINR.Text = "인도 - INR";
			this.chkINR.UseVisualStyleBackColor = true;
			this.pnButtonsArea.Location = new Point(0, 0);
			this.pnButtonsArea.Margin = new Padding(0);
			this.pnButtonsArea.Controls.Add(this.btnOK);
			this.pnButtonsArea.Controls.Add(this.btnCancel);
			this.pnButtonsArea.Name = "pnButtonsArea";
			this.pnButtonsArea.Size = new Size(304, 30);
			this.pnButtonsArea.TabIndex = 10;
			this.btnOK.BackColor = Color.Transparent;
			this.btnOK.Location = new Point(96, 3);
			this.btnOK.Margin = new Padding(2);
			this.btnOK.Name = "btnOK";
			this.btnOK.ReadOnly = false;
			this.btnOK.Size = new Size(56, 21);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnCancel.BackColor = Color.Transparent;
			this.btnCancel.Location = new Point(170, 3);
			this.btnCancel.Margin = new Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ReadOnly = false;
			this.btnCancel.Size = new Size(70, 21);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(317, 504);
			base.Controls.Add(this.flMainPanel);
			this.DetachedSizeForShowDialog = new Size(335, 518);
			this.LocationForShowDialog = new Point(19, 19);
			this.Margin = new Padding(2);
			base.Name = "EconomicIndicator_Setting";
			this.Text = "EconomicIndicator_Setting";
			this.gbEconomicIndicatorSource.ResumeLayout(false);
			this.gbEconomicIndicatorSource.PerformLayout();
			this.gbImportance.ResumeLayout(false);
			this.gbImportance.PerformLayout();
			this.gbNation.ResumeLayout(false);
			this.gbNation.PerformLayout();
			this.pnNationSelection.ResumeLayout(false);
			this.pnNationSelection.PerformLayout();
			this.pnButtonsArea.ResumeLayout(false);
			this.pnButtonsArea.PerformLayout();
			this.flMainPanel.ResumeLayout(false);
			this.flMainPanel.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Nation boxes that take part in counting, enabling, Reverse and OK output. After OnShown
		/// the extra four are members only outside the Third variant while ThompsonReuters is
		/// selected.
		/// </summary>
		private List<CustomCheckbox> lstNation;

		/// <summary>
		/// The three level boxes, without All.
		/// </summary>
		private List<CustomCheckbox> lstImportance;

		/// <summary>
		/// Number of checked boxes in lstNation. The constructor seeds it, and the nation handler,
		/// Reverse and source switches adjust it.
		/// </summary>
		private int iNumberOfChecked_Nation;

		/// <summary>
		/// Number of checked level boxes, All excluded; seeded in OnShown.
		/// </summary>
		private int iNumberOfChecked_Importance;

		/// <summary>
		/// True only while BtnReverse_Click toggles boxes, which mutes the per-box counter.
		/// </summary>
		private bool isReverseAction;

		private IContainer components = null;

		private CustomGroupBox gbEconomicIndicatorSource;

		private CustomGroupBox gbImportance;

		private CustomCheckbox chkImportanceSuperHot;

		private CustomCheckbox chkImportanceHot;

		private CustomCheckbox chkImportanceHeat;

		private CustomCheckbox chkImportanceAll;

		private CustomGroupBox gbNation;

		private CustomRadiobutton rdNationSelection;

		private CustomRadiobutton rdMyCurrency;

		private CustomRadiobutton rdNationAll;

		private Panel pnNationSelection;

		private PictureBox picBRL;

		private PictureBox picHUF;

		private CustomCheckbox chkBRL;

		/// <summary>
		/// Whether chkHUF is in lstNation marks whether all four extra currencies are in it.
		/// </summary>
		private CustomCheckbox chkHUF;

		private PictureBox picSGD;

		private CustomCheckbox chkSGD;

		private PictureBox picCHF;

		private PictureBox picTRY;

		private CustomCheckbox chkCHF;

		private CustomCheckbox chkTRY;

		private PictureBox picNZD;

		private CustomCheckbox chkNZD;

		private PictureBox picFRA;

		private PictureBox picMXN;

		private CustomCheckbox chkFRA;

		private CustomCheckbox chkMXN;

		private PictureBox picAUD;

		private CustomCheckbox chkAUD;

		private PictureBox picGER;

		private PictureBox picSEK;

		private CustomCheckbox chkGER;

		private CustomCheckbox chkSEK;

		private PictureBox picCAD;

		private CustomCheckbox chkCAD;

		private PictureBox picEUR;

		private PictureBox picRUB;

		private CustomCheckbox chkEUR;

		private CustomCheckbox chkRUB;

		private PictureBox picPLN;

		private CustomCheckbox chkPNL;

		private PictureBox pictGBP;

		private PictureBox picZar;

		private CustomCheckbox chkGBP;

		private CustomCheckbox chkZar;

		private PictureBox picKRW;

		private CustomCheckbox chkKRW;

		private PictureBox picUSD;

		private PictureBox picCNY;

		private CustomCheckbox chkUSD;

		private CustomCheckbox chkCNY;

		private PictureBox picNOK;

		private CustomCheckbox chkNOK;

		private PictureBox picJPY;

		private PictureBox picHKD;

		private CustomCheckbox chkJPY;

		private CustomCheckbox chkHKD;

		private PictureBox picIRN;

		private CustomCheckbox chkINR;

		private PictureBox picCZK;

		private CustomCheckbox chkCZK;

		private PictureBox picTHB;

		private CustomCheckbox chkTHB;

		private PictureBox picILS;

		private CustomCheckbox chkILS;

		private PCButton btnReverse;

		private PCButton btnOK;

		private PCButton btnCancel;

		private FlowLayoutPanel flMainPanel;

		private Panel pnButtonsArea;

		private CustomRadiobutton rdEcoSource_ThompsonReuters;

		private CustomRadiobutton rdEcoSource_Sylenex24;

		/// <summary>
		/// Member order gives the integer values stored in EcoSource: 0 for ThompsonReuter and 1
		/// for SyleNex24.
		/// </summary>
		public enum EconomicSource
		{
			ThompsonReuter,
			SyleNex24
		}
	}
}
