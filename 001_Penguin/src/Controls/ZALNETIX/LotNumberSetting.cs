/*
 * Edits four ordered lists of numeric presets: lot numbers, rate inputs, rate-difference trail
 * inputs and amount inputs. Each list is an owner-drawn ListBox with its own Add, Edit, Delete, Up
 * and Down buttons. ApplyLanguage must run first, because it stores the culture, loads the
 * localized labels and then calls Init, which fills each list from the LotNumberSetting singleton
 * in Penguin.AppCode.Data.Setting or from built-in defaults. Fixed entries are stored as the codes
 * "0" to "3" but shown as localized labels; Init maps codes to labels and UpdateData maps them
 * back before saving. The four groups share handlers that branch on the sender's Name, and each
 * list is capped at 16 entries by disabling its Add button.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Languages;
using OrderSetting = Penguin.Languages.OrderSetting;

namespace Penguin.Controls.ZALNETIX
{
  public partial class LotNumberSetting : ControlBase
  {
    /// <summary>
    /// Culture used for every resource lookup. It stays null until ApplyLanguage sets it, so
    /// SetToolTips and the dialog notes depend on that call having happened first.
    /// </summary>
    private CultureInfo m_CulInfo;
    /// <summary>
    /// Last value passed to Tooltip, kept alongside the ToolTip's own Active flag.
    /// </summary>
    private bool m_IsEnableToolTip;
    /// <summary>
    /// Disabled child whose tooltip was shown by hand from a group box's MouseMove. It is null when
    /// no such tip is showing, and only then can the next disabled child show its tip.
    /// </summary>
    private Control ctrl_CurrentToolTipControl;
    /// <summary>
    /// Localized display text for the fixed rate-input code "0". The three RateInput strings stay
    /// empty until ApplyLanguage loads them, and list entries are compared against them by text,
    /// both to set button state and when saving.
    /// </summary>
    private string RateInput_CurrentRate = "";
    private string RateInput_CurrentDealtPrice = "";
    private string RateInput_AverageDealtPrice = "";
    /// <summary>
    /// Localized "Clear" text, which stands for code "3" in both the rate-difference trail list and
    /// the amount list.
    /// </summary>
    private string RateInput_Clear = "";

    /// <summary>
    /// Wires what the designer leaves out: the shared Add, Delete and Edit handlers for the three
    /// non-lot groups, owner drawing for all four lists, keyboard focus for the buttons, and manual
    /// tooltip handling on the group boxes.
    /// </summary>
    public LotNumberSetting()
    {
      InitializeComponent();

      // The designer already wires the lot group's Add, Edit and Delete buttons and every Up and
      // Down button, so only these nine buttons are attached here. Each of these handlers finds
      // its list from the sender's Name.
      this.btnRateInputAdd.Click += new EventHandler(this.btnAddOther_Click);
      this.btnRateDiffTrailInputAdd.Click += new EventHandler(this.btnAddOther_Click);
      this.btnAmountInputAdd.Click += new EventHandler(this.btnAddOther_Click);

      this.btnRateInputDelete.Click += new EventHandler(this.btnDeleteOther_Click);
      this.btnRateDiffTrailInputDelete.Click += new EventHandler(this.btnDeleteOther_Click);
      this.btnAmountInputDelete.Click += new EventHandler(this.btnDeleteOther_Click);

      this.btnRateInputEdit.Click += new EventHandler(this.btnEditOther_Click);
      this.btnRateDiffTrailInputEdit.Click += new EventHandler(this.btnEditOther_Click);
      this.btnAmountInputEdit.Click += new EventHandler(this.btnEditOther_Click);

      // ListBoxにOwnerDrawVariableを設定
      this.listLot.DrawMode = DrawMode.OwnerDrawVariable;
      // オーナードローでサイズ指定を行うメソッドをハンドルし、アイテムの高さを設定する
      this.listLot.MeasureItem += new MeasureItemEventHandler(this.listLot_MeasureItem);
      // オーナードローで文字を描画するメソッドをハンドルし、文字を描画する
      this.listLot.DrawItem += new DrawItemEventHandler(this.listLot_DrawItem);
      // One selection handler serves all four lists and decides which buttons to enable from the
      // sender's Name.
      this.listLot.SelectedIndexChanged += new EventHandler(this.listLot_SelectedIndexChanged);

      // ListBoxにOwnerDrawVariableを設定
      this.listRateInput.DrawMode = DrawMode.OwnerDrawVariable;
      // オーナードローでサイズ指定を行うメソッドをハンドルし、アイテムの高さを設定する
      this.listRateInput.MeasureItem += new MeasureItemEventHandler(this.listLot_MeasureItem);
      // オーナードローで文字を描画するメソッドをハンドルし、文字を描画する
      this.listRateInput.DrawItem += new DrawItemEventHandler(this.listLot_DrawItem);
      this.listRateInput.SelectedIndexChanged += new EventHandler(this.listLot_SelectedIndexChanged);

      // ListBoxにOwnerDrawVariableを設定
      this.listRateDiffTrailInput.DrawMode = DrawMode.OwnerDrawVariable;
      // オーナードローでサイズ指定を行うメソッドをハンドルし、アイテムの高さを設定する
      this.listRateDiffTrailInput.MeasureItem += new MeasureItemEventHandler(this.listLot_MeasureItem);
      // オーナードローで文字を描画するメソッドをハンドルし、文字を描画する
      this.listRateDiffTrailInput.DrawItem += new DrawItemEventHandler(this.listLot_DrawItem);
      this.listRateDiffTrailInput.SelectedIndexChanged += new EventHandler(this.listLot_SelectedIndexChanged);


      // ListBoxにOwnerDrawVariableを設定
      this.listAmountInput.DrawMode = DrawMode.OwnerDrawVariable;
      // オーナードローでサイズ指定を行うメソッドをハンドルし、アイテムの高さを設定する
      this.listAmountInput.MeasureItem += new MeasureItemEventHandler(this.listLot_MeasureItem);
      // オーナードローで文字を描画するメソッドをハンドルし、文字を描画する
      this.listAmountInput.DrawItem += new DrawItemEventHandler(this.listLot_DrawItem);
      this.listAmountInput.SelectedIndexChanged += new EventHandler(this.listLot_SelectedIndexChanged);


      // Turns on EnableFocus for every PCButton in the four groups.
      this.btnDown.EnableFocus = true;
      this.btnUp.EnableFocus = true;
      this.btnDelete.EnableFocus = true;
      this.btnEdit.EnableFocus = true;
      this.btnAdd.EnableFocus = true;
      this.btnAmountInputDown.EnableFocus = true;
      this.btnAmountInputUp.EnableFocus = true;
      this.btnAmountInputDelete.EnableFocus = true;
      this.btnAmountInputEdit.EnableFocus = true;
      this.btnAmountInputAdd.EnableFocus = true;
      this.btnRateInputDown.EnableFocus = true;
      this.btnRateInputUp.EnableFocus = true;
      this.btnRateInputDelete.EnableFocus = true;
      this.btnRateInputEdit.EnableFocus = true;
      this.btnRateInputAdd.EnableFocus = true;
      this.btnRateDiffTrailInputDown.EnableFocus = true;
      this.btnRateDiffTrailInputUp.EnableFocus = true;
      this.btnRateDiffTrailInputDelete.EnableFocus = true;
      this.btnRateDiffTrailInputEdit.EnableFocus = true;
      this.btnRateDiffTrailInputAdd.EnableFocus = true;

      // A disabled control does not raise mouse events itself, so the group boxes' MouseMove and
      // MouseLeave are used to show tooltips for disabled buttons. The same two handlers serve all
      // four boxes.
      this.gbLotNumber.MouseMove += new MouseEventHandler(this.gbLotNumber_MouseMove);
      this.gbLotNumber.MouseLeave += new EventHandler(this.gbLotNumber_MouseLeave);

      this.gbRateInput.MouseMove += new MouseEventHandler(this.gbLotNumber_MouseMove);
      this.gbRateInput.MouseLeave += new EventHandler(this.gbLotNumber_MouseLeave);

      this.gbRateDiffTrailInput.MouseMove += new MouseEventHandler(this.gbLotNumber_MouseMove);
      this.gbRateDiffTrailInput.MouseLeave += new EventHandler(this.gbLotNumber_MouseLeave);

      this.gbAmountInput.MouseMove += new MouseEventHandler(this.gbLotNumber_MouseMove);
      this.gbAmountInput.MouseLeave += new EventHandler(this.gbLotNumber_MouseLeave);
    }

    /// <summary>
    /// Hides any tooltip shown by hand and clears the tracked control when the pointer leaves a
    /// group box, so a later hover can show a tip again.
    /// </summary>
    private void gbLotNumber_MouseLeave(object sender, EventArgs e)
    {
      if (this.ctrl_CurrentToolTipControl != null)
      {
        this.ToolTipLotSetting.Hide(this.ctrl_CurrentToolTipControl);
      }
      this.ctrl_CurrentToolTipControl = null;
    }

    /// <summary>
    /// Shows the tooltip of a disabled child under the pointer once, then leaves it alone until the
    /// pointer moves off every child. Hovering an enabled child changes nothing. Moving from one
    /// disabled child straight onto another keeps the first one tracked, so the second tip shows
    /// only after the pointer crosses empty group-box area.
    /// </summary>
    private void gbLotNumber_MouseMove(object sender, MouseEventArgs e)
    {
      // The sender is one of the four CustomGroupBox instances this handler is attached to, and
      // e.Location is in that box's client coordinates, as GetChildAtPoint expects.
      Control childAtPoint = (sender as CustomGroupBox).GetChildAtPoint(e.Location);
      if (childAtPoint != null)
      {
        if (!childAtPoint.Enabled && this.ctrl_CurrentToolTipControl == null)
        {
          // Reads the text that SetToolTips assigned to that button.
          string toolTip = this.ToolTipLotSetting.GetToolTip(childAtPoint);
          // The offsets come from the cursor image's hotspot, not from the pointer's position.
          // They are shifted 5 left and 20 down relative to the child, and the tip stays up for at
          // most 5000 ms.
          int x = Cursor.Current.HotSpot.X;
          int y = Cursor.Current.HotSpot.Y;
          this.ToolTipLotSetting.Show(toolTip, childAtPoint, x - 5, y + 20, 5000);
          this.ctrl_CurrentToolTipControl = childAtPoint;
        }
      }
      else
      {
        // The pointer is over the group box itself rather than a child.
        if (this.ctrl_CurrentToolTipControl != null)
        {
          this.ToolTipLotSetting.Hide(this.ctrl_CurrentToolTipControl);
        }
        this.ctrl_CurrentToolTipControl = null;
      }
    }

    /// <summary>
    /// Enables or disables one group's buttons to match the newly selected entry. The group is
    /// chosen by comparing the sender's Name with each list's Name.
    /// </summary>
    private void listLot_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (((ListBox) sender).Name == this.listLot.Name)
      {
        // For lots, this handler only ever enables buttons. Init disables them first, and its
        // SetSelected(0, true) raises this event to turn them back on. Delete needs at least two
        // entries, so the lot list is never emptied; with the five default lots, Delete, Edit, Up
        // and Down all become enabled.
        if (this.listLot.SelectedIndices.Count > 0)
        {
          if (!this.btnDelete.Enabled && this.listLot.Items.Count > 1)
            this.btnDelete.Enabled = true;
          if (!this.btnEdit.Enabled)
            this.btnEdit.Enabled = true;
          if (!this.btnUp.Enabled)
            this.btnUp.Enabled = true;
          if (!this.btnDown.Enabled)
            this.btnDown.Enabled = true;
        }
      }
      else if (((ListBox) sender).Name == this.listRateInput.Name)
      {
        // SelectedIndex is -1 while an entry is being removed or the list is empty; nothing
        // changes then.
        if (this.listRateInput.SelectedIndex < 0)
          return;
        // The three fixed entries are labels, not numbers. Edit would fail to parse them with
        // int.Parse, and they are meant to stay in the list, so Delete and Edit are turned off
        // while one of them is selected.
        if (this.listRateInput.Items[this.listRateInput.SelectedIndex].ToString() == this.RateInput_CurrentRate ||
            this.listRateInput.Items[this.listRateInput.SelectedIndex].ToString() ==
            this.RateInput_CurrentDealtPrice ||
            this.listRateInput.Items[this.listRateInput.SelectedIndex].ToString() ==
            this.RateInput_AverageDealtPrice)
        {
          this.btnRateInputDelete.Enabled = false;
          this.btnRateInputEdit.Enabled = false;
        }
        else
        {
          this.btnRateInputDelete.Enabled = true;
          this.btnRateInputEdit.Enabled = true;
        }
      }
      else if (((ListBox) sender).Name == this.listRateDiffTrailInput.Name)
      {
        if (this.listRateDiffTrailInput.SelectedIndex < 0)
          return;
        // The Clear label is this list's fixed entry and is handled like the rate labels above.
        if (this.listRateDiffTrailInput.Items[this.listRateDiffTrailInput.SelectedIndex].ToString() ==
            this.RateInput_Clear)
        {
          this.btnRateDiffTrailInputDelete.Enabled = false;
          this.btnRateDiffTrailInputEdit.Enabled = false;
        }
        else
        {
          this.btnRateDiffTrailInputDelete.Enabled = true;
          this.btnRateDiffTrailInputEdit.Enabled = true;
        }
      }
      else
      {
        // A sender other than the four lists falls out here, as does an empty selection in the
        // amount list.
        if (((ListBox) sender).Name != this.listAmountInput.Name || this.listAmountInput.SelectedIndex < 0)
          return;
        if (this.listAmountInput.Items[this.listAmountInput.SelectedIndex].ToString() == this.RateInput_Clear)
        {
          this.btnAmountInputDelete.Enabled = false;
          this.btnAmountInputEdit.Enabled = false;
        }
        else
        {
          this.btnAmountInputDelete.Enabled = true;
          this.btnAmountInputEdit.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Moves the selected lot up one place by taking out the entry above it and inserting that
    /// entry below. Example: in [A, B, C] with C (index 2) selected, B is removed to give [A, C],
    /// then inserted at 2 to give [A, C, B], and index 1 (C) is reselected. Index 0 or -1 returns
    /// with no change.
    /// </summary>
    private void upClick_Lot()
    {
      int selectedIndex = this.listLot.SelectedIndex;
      if (selectedIndex <= 0)
        return;
      // The moved neighbour is re-inserted as its string text.
      string text = this.listLot.Items[selectedIndex - 1].ToString();
      this.listLot.Items.RemoveAt(selectedIndex - 1);
      this.listLot.Items.Insert(selectedIndex, text);
      // Reselecting moves the highlight with the entry and re-runs the selection handler for it.
      this.listLot.SetSelected(selectedIndex - 1, true);
    }

    /// <summary>
    /// Same swap as upClick_Lot, applied to the rate-input list. A moved label keeps its text, so
    /// UpdateData still finds its code.
    /// </summary>
    private void upClick_Rate()
    {
      int selectedIndex = this.listRateInput.SelectedIndex;
      if (selectedIndex <= 0)
        return;
      string text = this.listRateInput.Items[selectedIndex - 1].ToString();
      this.listRateInput.Items.RemoveAt(selectedIndex - 1);
      this.listRateInput.Items.Insert(selectedIndex, text);
      this.listRateInput.SetSelected(selectedIndex - 1, true);
    }

    /// <summary>
    /// Same swap as upClick_Lot, applied to the rate-difference trail list.
    /// </summary>
    private void upClick_RateDiff()
    {
      int selectedIndex = this.listRateDiffTrailInput.SelectedIndex;
      if (selectedIndex <= 0)
        return;
      string text = this.listRateDiffTrailInput.Items[selectedIndex - 1].ToString();
      this.listRateDiffTrailInput.Items.RemoveAt(selectedIndex - 1);
      this.listRateDiffTrailInput.Items.Insert(selectedIndex, text);
      this.listRateDiffTrailInput.SetSelected(selectedIndex - 1, true);
    }

    /// <summary>
    /// Same swap as upClick_Lot, applied to the amount list.
    /// </summary>
    private void upClick_Amount()
    {
      int selectedIndex = this.listAmountInput.SelectedIndex;
      if (selectedIndex <= 0)
        return;
      string text = this.listAmountInput.Items[selectedIndex - 1].ToString();
      this.listAmountInput.Items.RemoveAt(selectedIndex - 1);
      this.listAmountInput.Items.Insert(selectedIndex, text);
      this.listAmountInput.SetSelected(selectedIndex - 1, true);
    }

    /// <summary>
    /// Moves the selected lot down one place by taking out the entry below it and inserting that
    /// entry in the selected one's old place. Example: in [A, B, C] with A (index 0) selected, B is
    /// removed to give [A, C], then inserted at 0 to give [B, A, C], and index 1 (A) is reselected.
    /// The last entry returns with no change.
    /// </summary>
    private void downClick_Lot()
    {
      int selectedIndex = this.listLot.SelectedIndex;
      if (selectedIndex >= this.listLot.Items.Count - 1)
        return;
      string text = this.listLot.Items[selectedIndex + 1].ToString();
      this.listLot.Items.RemoveAt(selectedIndex + 1);
      this.listLot.Items.Insert(selectedIndex, text);
      this.listLot.SetSelected(selectedIndex + 1, true);
    }

    /// <summary>
    /// Same swap as downClick_Lot, applied to the rate-input list.
    /// </summary>
    private void downClick_Rate()
    {
      int selectedIndex = this.listRateInput.SelectedIndex;
      if (selectedIndex >= this.listRateInput.Items.Count - 1)
        return;
      string text = this.listRateInput.Items[selectedIndex + 1].ToString();
      this.listRateInput.Items.RemoveAt(selectedIndex + 1);
      this.listRateInput.Items.Insert(selectedIndex, text);
      this.listRateInput.SetSelected(selectedIndex + 1, true);
    }

    /// <summary>
    /// Same swap as downClick_Lot, applied to the rate-difference trail list.
    /// </summary>
    private void downClick_RateDiff()
    {
      int selectedIndex = this.listRateDiffTrailInput.SelectedIndex;
      if (selectedIndex >= this.listRateDiffTrailInput.Items.Count - 1)
        return;
      string text = this.listRateDiffTrailInput.Items[selectedIndex + 1].ToString();
      this.listRateDiffTrailInput.Items.RemoveAt(selectedIndex + 1);
      this.listRateDiffTrailInput.Items.Insert(selectedIndex, text);
      this.listRateDiffTrailInput.SetSelected(selectedIndex + 1, true);
    }

    /// <summary>
    /// Same swap as downClick_Lot, applied to the amount list.
    /// </summary>
    private void downClick_Amount()
    {
      int selectedIndex = this.listAmountInput.SelectedIndex;
      if (selectedIndex >= this.listAmountInput.Items.Count - 1)
        return;
      string text = this.listAmountInput.Items[selectedIndex + 1].ToString();
      this.listAmountInput.Items.RemoveAt(selectedIndex + 1);
      this.listAmountInput.Items.Insert(selectedIndex, text);
      this.listAmountInput.SetSelected(selectedIndex + 1, true);
    }

    /// <summary>
    /// Routes an Up click to the helper for the list in the same group, matched by the sender's
    /// Name. All four Up buttons share this handler through the designer.
    /// </summary>
    private void btnUp_Click(object sender, EventArgs e)
    {
      if (((PCButton) sender).Name == this.btnUp.Name)
      {
        this.upClick_Lot();
      }
      else
      {
        if (((PCButton) sender).Name == this.btnRateInputUp.Name)
        {
          this.upClick_Rate();
        }
        else
        {
          if (((PCButton) sender).Name == this.btnRateDiffTrailInputUp.Name)
          {
            this.upClick_RateDiff();
          }
          else
          {
            // A sender matching none of the four Up buttons is ignored.
            if (((PCButton) sender).Name != this.btnAmountInputUp.Name)
              return;
            this.upClick_Amount();
          }
        }
      }
    }

    /// <summary>
    /// Routes a Down click to its group's helper in the same way as btnUp_Click; an unmatched
    /// sender is ignored.
    /// </summary>
    private void btnDown_Click(object sender, EventArgs e)
    {
      if (((PCButton) sender).Name == this.btnDown.Name)
      {
        this.downClick_Lot();
      }
      else
      {
        if (((PCButton) sender).Name == this.btnRateInputDown.Name)
        {
          this.downClick_Rate();
        }
        else
        {
          if (((PCButton) sender).Name == this.btnRateDiffTrailInputDown.Name)
          {
            this.downClick_RateDiff();
          }
          else
          {
            if (((PCButton) sender).Name != this.btnAmountInputDown.Name)
              return;
            this.downClick_Amount();
          }
        }
      }
    }

    /// <summary>
    /// Copies the current ThemeStore colours onto the control background and onto each group box's
    /// border and caption. ApplyLanguage calls this last, after the lists are filled.
    /// </summary>
    private void SetThemes()
    {
      this.BackColor = ThemeStore.GetInstance().BackColor;
      this.gbLotNumber.BorderColor = ThemeStore.GetInstance().BorderColor;
      this.gbLotNumber.TextColor = ThemeStore.GetInstance().TextColor;
      this.gbRateInput.BorderColor = ThemeStore.GetInstance().BorderColor;
      this.gbRateInput.TextColor = ThemeStore.GetInstance().TextColor;
      this.gbRateDiffTrailInput.BorderColor = ThemeStore.GetInstance().BorderColor;
      this.gbRateDiffTrailInput.TextColor = ThemeStore.GetInstance().TextColor;
      this.gbAmountInput.BorderColor = ThemeStore.GetInstance().BorderColor;
      this.gbAmountInput.TextColor = ThemeStore.GetInstance().TextColor;
    }

    /// <summary>
    /// Assigns localized tooltip text to every button from the OrderToolTip resources. The same
    /// five keys serve all four groups, so matching buttons carry the same tip in each group. This
    /// needs m_CulInfo, which ApplyLanguage sets before calling here.
    /// </summary>
    private void SetToolTips()
    {
      ResourceManager resourceManager = new ResourceManager(typeof(OrderToolTip));
      this.ToolTipLotSetting.SetToolTip(this.btnAdd, resourceManager.GetString("btnAdd", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnDelete, resourceManager.GetString("btnDelete", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnEdit, resourceManager.GetString("btnEdit", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnUp, resourceManager.GetString("btnUp", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnDown, resourceManager.GetString("btnDown", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateInputAdd, resourceManager.GetString("btnAdd", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateInputDelete, resourceManager.GetString("btnDelete", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateInputEdit, resourceManager.GetString("btnEdit", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateInputUp, resourceManager.GetString("btnUp", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateInputDown, resourceManager.GetString("btnDown", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateDiffTrailInputAdd, resourceManager.GetString("btnAdd", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateDiffTrailInputDelete, resourceManager.GetString("btnDelete", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateDiffTrailInputEdit, resourceManager.GetString("btnEdit", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateDiffTrailInputUp, resourceManager.GetString("btnUp", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnRateDiffTrailInputDown, resourceManager.GetString("btnDown", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnAmountInputAdd, resourceManager.GetString("btnAdd", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnAmountInputDelete, resourceManager.GetString("btnDelete", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnAmountInputEdit, resourceManager.GetString("btnEdit", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnAmountInputUp, resourceManager.GetString("btnUp", this.m_CulInfo));
      this.ToolTipLotSetting.SetToolTip(this.btnAmountInputDown, resourceManager.GetString("btnDown", this.m_CulInfo));
    }

    /// <summary>
    /// Turns the shared ToolTip on or off and records the setting in m_IsEnableToolTip.
    /// </summary>
    public override void Tooltip(bool enable)
    {
      this.m_IsEnableToolTip = enable;
      if (enable)
      {
        this.ToolTipLotSetting.Active = true;
      }
      else
      {
        this.ToolTipLotSetting.Active = false;
      }
    }

    /// <summary>
    /// Applies a culture to all captions, and is also where the lists get filled, so it must run
    /// before the control is used. The order matters: the four label strings load first because
    /// Init turns stored codes into them and the selection handler compares against them.
    /// SetToolTips then needs m_CulInfo, and SetThemes runs last.
    /// </summary>
    public override void ApplyLanguage(CultureInfo info)
    {
      base.ApplyLanguage(info);
      this.m_CulInfo = info;
      // Captions, button texts, the fixed labels and the dialog notes all come from the
      // OrderSetting resources.
      ResourceManager resourceManager = new ResourceManager(typeof(OrderSetting));
      this.RateInput_CurrentRate = resourceManager.GetString("CurrentRate", this.m_CulInfo);
      this.RateInput_CurrentDealtPrice = resourceManager.GetString("CurrentDealtPrice", this.m_CulInfo);
      this.RateInput_AverageDealtPrice = resourceManager.GetString("AverageDealtPrice", this.m_CulInfo);
      this.RateInput_Clear = resourceManager.GetString("Clear", this.m_CulInfo);
      this.gbLotNumber.Text = resourceManager.GetString("lotNumber", this.m_CulInfo);
      this.btnAdd.Text = resourceManager.GetString("Add", this.m_CulInfo);
      this.btnEdit.Text = resourceManager.GetString("Edit", this.m_CulInfo);
      this.btnDelete.Text = resourceManager.GetString("Delete", this.m_CulInfo);
      this.btnUp.Text = resourceManager.GetString("Up", this.m_CulInfo);
      this.btnDown.Text = resourceManager.GetString("Down", this.m_CulInfo);
      this.gbRateInput.Text = resourceManager.GetString("rateInputSettingList", this.m_CulInfo);
      this.btnRateInputAdd.Text = resourceManager.GetString("Add", this.m_CulInfo);
      this.btnRateInputEdit.Text = resourceManager.GetString("Edit", this.m_CulInfo);
      this.btnRateInputDelete.Text = resourceManager.GetString("Delete", this.m_CulInfo);
      this.btnRateInputUp.Text = resourceManager.GetString("Up", this.m_CulInfo);
      this.btnRateInputDown.Text = resourceManager.GetString("Down", this.m_CulInfo);
      this.gbRateDiffTrailInput.Text = resourceManager.GetString("rateDiffTrailInputSettingList", this.m_CulInfo);
      this.btnRateDiffTrailInputAdd.Text = resourceManager.GetString("Add", this.m_CulInfo);
      this.btnRateDiffTrailInputEdit.Text = resourceManager.GetString("Edit", this.m_CulInfo);
      this.btnRateDiffTrailInputDelete.Text = resourceManager.GetString("Delete", this.m_CulInfo);
      this.btnRateDiffTrailInputUp.Text = resourceManager.GetString("Up", this.m_CulInfo);
      this.btnRateDiffTrailInputDown.Text = resourceManager.GetString("Down", this.m_CulInfo);
      this.gbAmountInput.Text = resourceManager.GetString("amountInputSettingList", this.m_CulInfo);
      this.btnAmountInputAdd.Text = resourceManager.GetString("Add", this.m_CulInfo);
      this.btnAmountInputEdit.Text = resourceManager.GetString("Edit", this.m_CulInfo);
      this.btnAmountInputDelete.Text = resourceManager.GetString("Delete", this.m_CulInfo);
      this.btnAmountInputUp.Text = resourceManager.GetString("Up", this.m_CulInfo);
      this.btnAmountInputDown.Text = resourceManager.GetString("Down", this.m_CulInfo);

      this.SetToolTips();
      this.Init();
      this.SetThemes();
    }

    /// <summary>
    /// Resets the lot buttons, then fills all four lists from the setting singleton, falling back
    /// to defaults when a stored list is null or empty. Stored codes become labels: rate-input "0",
    /// "1" and "2" become the current rate, current dealt price and average dealt price labels, and
    /// "3" in the trail and amount lists becomes the Clear label. Any other value is shown as
    /// stored.
    /// </summary>
    private void Init()
    {
      // The lot buttons start disabled; the SetSelected below raises SelectedIndexChanged, which
      // re-enables the ones that apply.
      this.btnUp.Enabled = false;
      this.btnDown.Enabled = false;
      this.btnDelete.Enabled = false;
      this.btnEdit.Enabled = false;
      if (Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstLotSetting != null && Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstLotSetting.Count > 0)
      {
        for (int index = 0; index < Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstLotSetting.Count; ++index)
          this.listLot.Items.Add(Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstLotSetting[index]);
      }
      else
      {
        // Default lot presets, used when nothing is stored.
        this.listLot.Items.Add("1");
        this.listLot.Items.Add("5");
        this.listLot.Items.Add("10");
        this.listLot.Items.Add("20");
        this.listLot.Items.Add("100");
      }
      // Selecting the first entry runs the selection handler for this list.
      if (this.listLot.Items.Count > 0)
        this.listLot.SetSelected(0, true);
      // 16 is the entry cap for every list, so Add is disabled when a list loads already full.
      if (this.listLot.Items.Count == 16)
        this.btnAdd.Enabled = false;

      if (Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateInputSetting != null && Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateInputSetting.Count > 0)
      {
        for (int index = 0; index < Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateInputSetting.Count; ++index)
        {
          string str = Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateInputSetting[index].ToString();
          // Each stored value is compared through ToString with the code text; for example, a
          // stored "1" is shown as the current dealt price label.
          if (str == 0.ToString())
            this.listRateInput.Items.Add(this.RateInput_CurrentRate);
          else if (str == 1.ToString())
            this.listRateInput.Items.Add(this.RateInput_CurrentDealtPrice);
          else if (str == 2.ToString())
            this.listRateInput.Items.Add(this.RateInput_AverageDealtPrice);
          else
            this.listRateInput.Items.Add(Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateInputSetting[index]);
        }
      }
      else
      {
        // Defaults are the three fixed labels followed by 1 and 10.
        this.listRateInput.Items.Add(this.RateInput_CurrentRate);
        this.listRateInput.Items.Add(this.RateInput_CurrentDealtPrice);
        this.listRateInput.Items.Add(this.RateInput_AverageDealtPrice);
        this.listRateInput.Items.Add("1");
        this.listRateInput.Items.Add("10");
      }

      if (this.listRateInput.Items.Count > 0)
        this.listRateInput.SetSelected(0, true);
      if (this.listRateInput.Items.Count == 16)
        this.btnRateInputAdd.Enabled = false;

      if (Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateDiffTrailInputSetting != null && Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateDiffTrailInputSetting.Count > 0)
      {
        for (int index = 0; index < Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateDiffTrailInputSetting.Count; ++index)
        {
          // "3" is this list's Clear code; for example, a stored ["3", "2"] is shown as [Clear,
          // 2].
          if (Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateDiffTrailInputSetting[index].ToString() == 3.ToString())
            this.listRateDiffTrailInput.Items.Add(this.RateInput_Clear);
          else
            this.listRateDiffTrailInput.Items.Add(Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstRateDiffTrailInputSetting[index]);
        }
      }
      else
      {
        // Defaults are Clear followed by 1 and 10.
        this.listRateDiffTrailInput.Items.Add(this.RateInput_Clear);
        this.listRateDiffTrailInput.Items.Add("1");
        this.listRateDiffTrailInput.Items.Add("10");
      }

      if (this.listRateDiffTrailInput.Items.Count > 0)
        this.listRateDiffTrailInput.SetSelected(0, true);
      if (this.listRateDiffTrailInput.Items.Count == 16)
        this.btnRateDiffTrailInputAdd.Enabled = false;

      if (Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstAmountInputSetting != null && Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstAmountInputSetting.Count > 0)
      {
        for (int index = 0; index < Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstAmountInputSetting.Count; ++index)
        {
          if (Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstAmountInputSetting[index].ToString() == 3.ToString())
            this.listAmountInput.Items.Add(this.RateInput_Clear);
          else
            this.listAmountInput.Items.Add(Penguin.AppCode.Data.Setting.LotNumberSetting.Instance().LstAmountInputSetting[index]);
        }
      }
      else
      {
        // Defaults are Clear followed by 5, 10, 50 and 100.
        this.listAmountInput.Items.Add(this.RateInput_Clear);
        this.listAmountInput.Items.Add("5");
        this.listAmountInput.Items.Add("10");
        this.listAmountInput.Items.Add("50");
        this.listAmountInput.Items.Add("100");
      }

      if (this.listAmountInput.Items.Count > 0)
        this.listAmountInput.SetSelected(0, true);
      if (this.listAmountInput.Items.Count == 16)
        this.btnAmountInputAdd.Enabled = false;
    }

    /// <summary>
    /// Owner-draws one entry for any of the four lists, reading the entry's text from the sender.
    /// </summary>
    private void listLot_DrawItem(object sender, DrawItemEventArgs e)
    {
      // An empty list still asks to draw with index -1, and there is no entry to draw then.
      if (e.Index < 0)
        return;
      // 背景を描画する。
      e.DrawBackground();
      // フォーカスを示す四角を描く
      e.DrawFocusRectangle();

      // 現在描こうとしているアイテムが選択されていたらテーマの色で塗りつぶす
      if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
      {
        // Selected rows are filled with a colour from ThemeStore.GetInstance(); other rows are filled white. Text
        // is always drawn in black on top.
        e.Graphics.FillRectangle((Brush) new SolidBrush(ThemeStore.GetInstance().SelectedItemBackColor), e.Bounds);
      }
      else
      {
        // 白のブラシで塗りつぶす
        e.Graphics.FillRectangle(Brushes.White, e.Bounds);
      }
      // 項目の描画を行う
      e.Graphics.DrawString(((ListBox) sender).Items[e.Index].ToString(), ThemeStore.GetInstance().BaseFont,
        new SolidBrush(Color.Black), new PointF(e.Bounds.X, (float) (e.Bounds.Y + 5)));
    }

    /// <summary>
    /// Every entry in all four lists is 20 pixels high. With OwnerDrawVariable this value replaces
    /// the designer's ItemHeight of 16, and DrawItem places the text 5 pixels below the top of that
    /// row.
    /// </summary>
    private void listLot_MeasureItem(object sender, MeasureItemEventArgs e)
    {
      // アイテムの高さを設定する
      e.ItemHeight = 20;
    }

    /// <summary>
    /// Sets the control width, then stretches the lot group box across it less 2 pixels.
    /// </summary>
    public void setSize(int width)
    {
      this.Width = width;
      // If the width changed, OnSizeChanged already ran inside the assignment above and set
      // gbLotNumber to half width; this line then overrides it. For example, width 557 first gives
      // 273 and then 555, while gbRateInput keeps the Left computed from the 273-pixel box.
      this.gbLotNumber.Width = this.Width - 2;
    }

    /// <summary>
    /// Writes the four lists back to the setting singleton in display order, turning labels back
    /// into the codes Init reads. Current rate, current dealt price and average dealt price become
    /// "0", "1" and "2", Clear becomes "3", and other entries are saved as their text. Matching is
    /// by exact text in the current language, so the RateInput strings must still match what Init
    /// put into the lists.
    /// </summary>
    public void UpdateData()
    {
      ArrayList temp = new ArrayList();
      ArrayList arrayList1 = new ArrayList();
      ArrayList arrayList2 = new ArrayList();
      ArrayList arrayList3 = new ArrayList();
      // Lot entries are saved unchanged as text.
      for (int index = 0; index < this.listLot.Items.Count; ++index)
        temp.Add(this.listLot.Items[index].ToString());
      for (int index = 0; index < this.listRateInput.Items.Count; ++index)
      {
        if (this.listRateInput.Items[index].ToString() == this.RateInput_CurrentRate)
          arrayList1.Add(0.ToString());
        else if (this.listRateInput.Items[index].ToString() == this.RateInput_CurrentDealtPrice)
          arrayList1.Add(1.ToString());
        else if (this.listRateInput.Items[index].ToString() == this.RateInput_AverageDealtPrice)
          arrayList1.Add(2.ToString());
        else
          arrayList1.Add(this.listRateInput.Items[index].ToString());
      }
      for (int index = 0; index < this.listRateDiffTrailInput.Items.Count; ++index)
      {
        if (this.listRateDiffTrailInput.Items[index].ToString() == this.RateInput_Clear)
          arrayList2.Add(3.ToString());
        else
          arrayList2.Add(this.listRateDiffTrailInput.Items[index].ToString());
      }
      for (int index = 0; index < this.listAmountInput.Items.Count; ++index)
      {
        if (this.listAmountInput.Items[index].ToString() == this.RateInput_Clear)
          arrayList3.Add(3.ToString());
        else
          arrayList3.Add(this.listAmountInput.Items[index].ToString());
      }
      // A single static call receives all four lists together, each as an ArrayList of strings.
      Penguin.AppCode.Data.Setting.LotNumberSetting.UpdateData(temp, arrayList1, arrayList2, arrayList3);
    }

    /// <summary>
    /// Removes the selected lot and selects its predecessor, or the new first entry when the first
    /// one was removed. For example, [1, 5, 10] with 10 selected leaves [1, 5] with 5 selected;
    /// with 1 selected it leaves [5, 10] with 5 selected.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      int selectedIndex = this.listLot.SelectedIndex;
      this.listLot.Items.RemoveAt(selectedIndex);
      if (selectedIndex > 0)
        this.listLot.SetSelected(selectedIndex - 1, true);
      else
        this.listLot.SetSelected(0, true);
      // At least one lot is kept: Delete switches off when one entry remains, and the selection
      // handler re-enables it only when there is more than one.
      if (this.listLot.Items.Count == 1)
        this.btnDelete.Enabled = false;
      // Any removal leaves fewer than 16 entries, so Add is turned back on.
      if (this.btnAdd.Enabled)
        return;
      this.btnAdd.Enabled = true;
    }

    /// <summary>
    /// Deletes the selected entry from the rate-input, rate-difference trail or amount list, chosen
    /// by the sender's Name, and reselects the same way btnDelete_Click does. These lists have no
    /// minimum count. The fixed labels are kept only because the selection handler disables Delete
    /// while one of them is selected, and the new selection re-runs that handler.
    /// </summary>
    private void btnDeleteOther_Click(object sender, EventArgs e)
    {
      if (((PCButton) sender).Name == this.btnRateInputDelete.Name)
      {
        int selectedIndex = this.listRateInput.SelectedIndex;
        this.listRateInput.Items.RemoveAt(selectedIndex);
        if (selectedIndex > 0)
          this.listRateInput.SetSelected(selectedIndex - 1, true);
        else
          this.listRateInput.SetSelected(0, true);
        // Deleting drops the list below the 16-entry cap, so Add is re-enabled.
        if (this.btnRateInputAdd.Enabled)
          return;
        this.btnRateInputAdd.Enabled = true;
        return;
      }
      if (((PCButton) sender).Name == this.btnRateDiffTrailInputDelete.Name)
      {
        int selectedIndex = this.listRateDiffTrailInput.SelectedIndex;
        this.listRateDiffTrailInput.Items.RemoveAt(selectedIndex);
        if (selectedIndex > 0)
          this.listRateDiffTrailInput.SetSelected(selectedIndex - 1, true);
        else
          this.listRateDiffTrailInput.SetSelected(0, true);
        if (this.btnRateDiffTrailInputAdd.Enabled)
          return;
        this.btnRateDiffTrailInputAdd.Enabled = true;
      }
      else
      {
        if (((PCButton) sender).Name != this.btnAmountInputDelete.Name)
          return;
        int selectedIndex = this.listAmountInput.SelectedIndex;
        this.listAmountInput.Items.RemoveAt(selectedIndex);
        if (selectedIndex > 0)
          this.listAmountInput.SetSelected(selectedIndex - 1, true);
        else
          this.listAmountInput.SetSelected(0, true);
        if (this.btnAmountInputAdd.Enabled)
          return;
        this.btnAmountInputAdd.Enabled = true;
      }
    }

    /// <summary>
    /// Asks for a new lot through a modal ModifyLotDialog centred on the parent and appends the
    /// result on OK. Any other result leaves the list unchanged.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      ModifyLotDialog modifyLotDialog = new ModifyLotDialog();
      modifyLotDialog.StartPosition = FormStartPosition.CenterParent;
      modifyLotDialog.ShowInTaskbar = false;
      modifyLotDialog.ShowDialog(this);
      if (modifyLotDialog.DialogResult != DialogResult.OK)
        return;
      // The new entry is selected so that Edit, Up and Down act on it.
      this.listLot.Items.Add(modifyLotDialog.LotNumber);
      this.listLot.SetSelected(this.listLot.Items.Count - 1, true);
      // Delete is enabled after every successful add.
      if (!this.btnDelete.Enabled)
        this.btnDelete.Enabled = true;
      // Reaching 16 entries disables Add; deleting an entry re-enables it.
      if (this.listLot.Items.Count == 16)
        this.btnAdd.Enabled = false;
    }

    /// <summary>
    /// Adds a value to one of the three non-lot lists through a modal ModifyRateDialog, and each
    /// list passes its own localized note text. On OK the value is appended and selected, and Add
    /// is disabled once the list holds 16 entries.
    /// </summary>
    private void btnAddOther_Click(object sender, EventArgs e)
    {
      if (((PCButton) sender).Name == this.btnRateInputAdd.Name)
      {
        // The rate-input list uses the note key ErrMsg_Note_InputFormat.
        ModifyRateDialog modifyRateDialog = new ModifyRateDialog(
          new ResourceManager(typeof(OrderSetting)).GetString("ErrMsg_Note_InputFormat", this.m_CulInfo));
        modifyRateDialog.StartPosition = FormStartPosition.CenterParent;
        modifyRateDialog.ShowInTaskbar = false;
        modifyRateDialog.ShowDialog(this);
        if (modifyRateDialog.DialogResult != DialogResult.OK)
          return;
        this.listRateInput.Items.Add(modifyRateDialog.Value);
        this.listRateInput.SetSelected(this.listRateInput.Items.Count - 1, true);
        if (this.listRateInput.Items.Count != 16)
          return;
        this.btnRateInputAdd.Enabled = false;
      }
      else if (((PCButton) sender).Name == this.btnRateDiffTrailInputAdd.Name)
      {
        // The trail list uses the _PIPS variant of the note.
        ModifyRateDialog modifyRateDialog = new ModifyRateDialog(
          new ResourceManager(typeof(OrderSetting)).GetString("ErrMsg_Note_InputFormat_PIPS", this.m_CulInfo));
        modifyRateDialog.StartPosition = FormStartPosition.CenterParent;
        modifyRateDialog.ShowInTaskbar = false;
        modifyRateDialog.ShowDialog(this);
        if (modifyRateDialog.DialogResult != DialogResult.OK)
          return;
        this.listRateDiffTrailInput.Items.Add(modifyRateDialog.Value);
        this.listRateDiffTrailInput.SetSelected(this.listRateDiffTrailInput.Items.Count - 1, true);
        if (this.listRateDiffTrailInput.Items.Count != 16)
          return;
        this.btnRateDiffTrailInputAdd.Enabled = false;
      }
      else
      {
        if (((PCButton) sender).Name != this.btnAmountInputAdd.Name)
          return;
        // The amount list uses the _Amount variant of the note.
        ModifyRateDialog modifyRateDialog = new ModifyRateDialog(
          new ResourceManager(typeof(OrderSetting)).GetString("ErrMsg_Note_InputFormat_Amount", this.m_CulInfo));
        modifyRateDialog.StartPosition = FormStartPosition.CenterParent;
        // IsValidateMax is set to false only for amounts, both here and in btnEditOther_Click.
        modifyRateDialog.IsValidateMax = false;
        modifyRateDialog.ShowInTaskbar = false;
        modifyRateDialog.ShowDialog(this);
        if (modifyRateDialog.DialogResult != DialogResult.OK)
          return;
        this.listAmountInput.Items.Add(modifyRateDialog.Value);
        this.listAmountInput.SetSelected(this.listAmountInput.Items.Count - 1, true);
        if (this.listAmountInput.Items.Count != 16)
          return;
        this.btnAmountInputAdd.Enabled = false;
      }
    }

    /// <summary>
    /// Lays the group boxes out in two columns. Each box gets half the width less 5 pixels, and the
    /// right-hand boxes start 5 pixels after the left-hand ones end. Example: width 557 gives 557 /
    /// 2 - 5 = 273 with integer division, so gbLotNumber spans 0 to 273 and gbRateInput starts at
    /// 278. Vertical positions, and the left column's Left of 0, stay as the designer set them.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      int halfWidth = this.Width / 2 - 5;
      this.gbRateDiffTrailInput.Width = this.gbAmountInput.Width = halfWidth;
      this.gbRateInput.Width = halfWidth;
      this.gbLotNumber.Width = halfWidth;
      // Left is derived from Right, so the widths must be set before these lines.
      this.gbRateInput.Left = this.gbLotNumber.Right + 5;
      this.gbAmountInput.Left = this.gbRateDiffTrailInput.Right + 5;
    }

    /// <summary>
    /// Edits the selected lot: its text is parsed with int.Parse and passed to ModifyLotDialog. On
    /// OK the entry is replaced in place by removing and reinserting it at the same index, then
    /// reselected; any other dialog result leaves the list as it was.
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e)
    {
      int selectedIndex = this.listLot.SelectedIndex;
      ModifyLotDialog modifyLotDialog = new ModifyLotDialog(int.Parse(this.listLot.SelectedItem.ToString()));
      modifyLotDialog.StartPosition = FormStartPosition.CenterParent;
      modifyLotDialog.ShowInTaskbar = false;
      switch (modifyLotDialog.ShowDialog(this))
      {
        case DialogResult.OK:
          this.listLot.Items.RemoveAt(selectedIndex);
          this.listLot.Items.Insert(selectedIndex, modifyLotDialog.LotNumber);
          this.listLot.SetSelected(selectedIndex, true);
          break;
      }
    }

    /// <summary>
    /// Edits the selected entry of one of the three non-lot lists, chosen by the sender's Name, in
    /// the same way as btnEdit_Click but with ModifyRateDialog. Each list has its own note key:
    /// ErrMsg_Note_EditFormat, or its _PIPS or _Amount variant. The entry is parsed with int.Parse,
    /// so label entries cannot be edited, and the selection handler keeps Edit disabled for them.
    /// </summary>
    private void btnEditOther_Click(object sender, EventArgs e)
    {
      if (((PCButton) sender).Name == this.btnRateInputEdit.Name)
      {
        int selectedIndex = this.listRateInput.SelectedIndex;
        // For example, a selected "10" opens the dialog with the value 10.
        int num = int.Parse(this.listRateInput.SelectedItem.ToString());
        string str = new ResourceManager(typeof(OrderSetting)).GetString("ErrMsg_Note_EditFormat", this.m_CulInfo);
        ModifyRateDialog modifyRateDialog = new ModifyRateDialog(num, str);
        modifyRateDialog.StartPosition = FormStartPosition.CenterParent;
        modifyRateDialog.ShowInTaskbar = false;
        switch (modifyRateDialog.ShowDialog(this))
        {
          case DialogResult.OK:
            // Removing and then inserting at the same index keeps the entry's position, and
            // reselecting re-runs the selection handler for it.
            this.listRateInput.Items.RemoveAt(selectedIndex);
            this.listRateInput.Items.Insert(selectedIndex, modifyRateDialog.Value);
            this.listRateInput.SetSelected(selectedIndex, true);
            break;
        }
      }
      else if (((PCButton) sender).Name == this.btnRateDiffTrailInputEdit.Name)
      {
        int selectedIndex = this.listRateDiffTrailInput.SelectedIndex;
        int num = int.Parse(this.listRateDiffTrailInput.SelectedItem.ToString());
        string str = new ResourceManager(typeof(OrderSetting)).GetString("ErrMsg_Note_EditFormat_PIPS", this.m_CulInfo);
        ModifyRateDialog modifyRateDialog = new ModifyRateDialog(num, str);
        modifyRateDialog.StartPosition = FormStartPosition.CenterParent;
        modifyRateDialog.ShowInTaskbar = false;
        switch (modifyRateDialog.ShowDialog(this))
        {
          case DialogResult.OK:
            this.listRateDiffTrailInput.Items.RemoveAt(selectedIndex);
            this.listRateDiffTrailInput.Items.Insert(selectedIndex, modifyRateDialog.Value);
            this.listRateDiffTrailInput.SetSelected(selectedIndex, true);
            break;
        }
      }
      else
      {
        if (((PCButton) sender).Name != this.btnAmountInputEdit.Name)
          return;
        int selectedIndex = this.listAmountInput.SelectedIndex;
        int num = int.Parse(this.listAmountInput.SelectedItem.ToString());
        string str = new ResourceManager(typeof(OrderSetting)).GetString("ErrMsg_Note_EditFormat_Amount",
          this.m_CulInfo);
        ModifyRateDialog modifyRateDialog = new ModifyRateDialog(num, str);
        modifyRateDialog.IsValidateMax = false;
        modifyRateDialog.StartPosition = FormStartPosition.CenterParent;
        modifyRateDialog.ShowInTaskbar = false;
        switch (modifyRateDialog.ShowDialog(this))
        {
          case DialogResult.OK:
            this.listAmountInput.Items.RemoveAt(selectedIndex);
            this.listAmountInput.Items.Insert(selectedIndex, modifyRateDialog.Value);
            this.listAmountInput.SetSelected(selectedIndex, true);
            break;
        }
      }
    }
  }
}
