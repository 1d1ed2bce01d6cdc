/*
 * Shows an account's margin figures as eighteen cells, each a title panel beside a value panel,
 * laid out two title/value column pairs wide and nine rows deep. The constructor builds the cells
 * and fills them from the shared account snapshot. It also subscribes to the static margin-update
 * event and the theme-saved event, and OnClosed detaches both. In the Standard style most title
 * cells carry a help button and an explanation box sits under the grid; the Simple style hides
 * both. OnResize, FontSize and the style toggle all lead to one of two sizing routines that choose
 * column widths from measured text, and SaveSetting and LoadSetting carry the selected help button
 * and style through the application's setting list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Data;
using Penguin.Languages;

namespace Penguin.Forms
{
    /// <summary>
    /// Margin details MDI window; the fields below hold the grid's controls, theme colours and the
    /// layout state shared by both sizing routines.
    /// </summary>
    public class HRSFX025000 : MDIForm
    {
        /// <summary>
        /// Display styles; their int values are what GetSetting and SaveSetting store and what
        /// LoadSetting compares against, so renumbering them would misread saved settings.
        /// </summary>
        private enum DisplayStyle
        {
            Simple = 1,
            Standard = 2
        }

        private delegate void ProgressData();

        /// <summary>
        /// Minimum width in pixels given to every title and value panel through mMinimumPanelSie.
        /// </summary>
        private const int MINIMUMRESIZABLE = 20;
        private const int TEXTPADDING = 2;
        /// <summary>
        /// Number of margin cells; every parallel list is indexed 0 to 17, with 0–8 in the left
        /// column pair and 9–17 in the right, and MAXCONTROL/2 gives the nine rows used for the
        /// table height.
        /// </summary>
        private const int MAXCONTROL = 18;

        /// <summary>
        /// Row height in pixels chosen by FontSize, 24 to 38 depending on the size code; the sizing
        /// routines and OnPaintBackground multiply it by nine to get the table height. It stays 0
        /// until FontSize sees a known size.
        /// </summary>
        private int controlHeight;

        private System.ComponentModel.IContainer components = null;
        private MDIControlPanel mdiControlPanel1;
        private ContextMenuStrip settingContextMenuStrip;
        private ToolStripMenuItem toolStrip_PrintScreen;
        /// <summary>
        /// p0 is the grid of title and value cells; p1 holds p0 with the explanation box placed
        /// under it.
        /// </summary>
        private TableLayoutPanel p0;
        private Panel p1;
        private HighPerformanceRichTextBox txtDisplayExplain;

        /// <summary>
        /// Records the selected help button and, when the index is 0 or more and the message list
        /// exists, shows that cell's explanation; -1 stores "none" and leaves the box as it is. An
        /// index of 18 or more throws from the ArrayList.
        /// </summary>
        public void SetButtonSummary(int _iButton)
		{
            m_iButton = _iButton;
            if (_iButton > -1)
            {
                if (txtDisplayExplain != null)
                {
                    if (m_Text_Message != null)
                    {
                        txtDisplayExplain.Text = m_Text_Message[_iButton].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Panel background colours read once from the shared theme when the form is built; title
        /// panels use m_Color1, and value panels alternate m_Color2 on even and m_Color3 on odd
        /// indices. Only the four text colours further down are re-read when the theme is saved.
        /// </summary>
        private Color m_Color1 = PenguinFactory.SharedThemeSetting.HRSForm24252627_SummaryBackgroundEvenColor;
        private Color m_Color2 = PenguinFactory.SharedThemeSetting.HRSForm24252627_SummaryBackgroundOddColor;
        private Color m_Color3 = PenguinFactory.SharedThemeSetting.HRSForm24252627_SummaryValueBackgroundColor;
        private Color m_BackColor = PenguinFactory.SharedThemeSetting.HRSForm24252627_FormBackgroundColor;
        private Color m_ColorP0 = PenguinFactory.SharedThemeSetting.HRSForm24252627_SummaryBackgroundColor;
        private Color m_TextColor = PenguinFactory.SharedThemeSetting.TextColor;

        /// <summary>
        /// Form width at the previous sizing pass, used to tell growing from shrinking; starting at
        /// 0 makes the first pass count as growing.
        /// </summary>
        private int oldWidth = 0;

        /// <summary>
        /// Parallel lists filled by setupControlsEN, one entry per cell: the title panel, value
        /// panel, title label and value label of the same figure share an index.
        /// </summary>
        private ArrayList m_PanelsTitle = new ArrayList();
        private ArrayList m_PanelsValue = new ArrayList();
        private ArrayList m_LabelsTitle = new ArrayList();
        private ArrayList m_LabelsValue = new ArrayList();

        /// <summary>
        /// Localised strings by cell index: row captions, help-button captions, and the explanation
        /// shown when a cell's help button is clicked.
        /// </summary>
        private ArrayList m_TextTitle = new ArrayList();
        private ArrayList m_TextTitle2 = new ArrayList();
        private ArrayList m_Text_Message = new ArrayList();
        /// <summary>
        /// Minimum size shared by all title and value panels: 20 pixels wide, with a height of 0.
        /// </summary>
        private Size mMinimumPanelSie = new Size(MINIMUMRESIZABLE,0);

        private Color m_Pos = PenguinFactory.SharedThemeSetting.QTO_TotalProfitLossLabelColor;
        private Color m_Nev = PenguinFactory.SharedThemeSetting.QTO_TotalLabelColor;
        /// <summary>
        /// Index of the cell whose help button was last clicked, or -1 for none; stored by
        /// SaveSetting and GetSetting.
        /// </summary>
        private int m_iButton = -1;

        /// <summary>
        /// Strings are read with the base form's _culInfo; OnClosed releases the manager's cached
        /// resources.
        /// </summary>
        private ResourceManager m_ResourceManager = new ResourceManager(typeof(Languages.HRSFX025000));
        private Raw m_Raw = Raw.Instance();

        /// <summary>
        /// Set by the parameterless LoadSetting so that the next sizing pass starts in the
        /// narrow-title layout; the sizing routine clears it after one use.
        /// </summary>
        private bool m_isLoadSetting;

        /// <summary>
        /// Current column layout, shared by both sizing routines so column styles are rewritten
        /// only on a change. 0 is the percentage layout of the active style, 1 fixes the value
        /// columns to the widest value text, and 2 fixes the title columns at 25 pixels and lets
        /// the value columns share the rest.
        /// </summary>
        private int state;
        /// <summary>
        /// Starts as Standard; LoadSetting may replace it before OnShown applies it.
        /// </summary>
        private int iDisplayStyle = (int)DisplayStyle.Standard;

        /// <summary>
        /// Order matters here. The text colours must be read before setupControlsEN colours the
        /// value labels, InitializeComponent must create p0, p1 and the explanation box before
        /// setupControlsEN fills them, and the cells must exist before InitValueOnLoad writes to
        /// them.
        /// </summary>
        public HRSFX025000()
        {
            InitColorSetting();
            InitializeComponent();
            this.p0.BackColor = Color.Transparent;
            this.txtDisplayExplain.BackColor = System.Drawing.Color.White;
            oldWidth = 0;

            setupControlsEN();
            InitValueOnLoad();
            // Both subscriptions are to static sources; OnClosed removes them so that a closed
            // form is no longer held or updated by them.
            AccountInfoWorker.AccountMarginUpdated += UpdateMargin;
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);

        }

        /// <summary>
        /// Runs when theme settings are saved: re-reads the four text colours, then recolours every
        /// value cell with them.
        /// </summary>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            InitColorSetting();
            updateColorMargin();
        }

        /// <summary>
        /// Sets or clears the print menu item's tooltip along with the base tooltip handling.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            if (enable)
            {
                this.toolStrip_PrintScreen.ToolTipText = m_ResourceManager.GetString("lblPrint", _culInfo);

            }
            else
            {
                this.toolStrip_PrintScreen.ToolTipText = string.Empty;
            }
        }

        /// <summary>
        /// Cells 10, 11, 15 and 16 hold profit and loss figures and are recoloured by sign by
        /// re-parsing their displayed text; every other value cell takes the common colour. If a
        /// cell's text fails to parse, setPositionProfitLossColor swallows the error and that cell
        /// keeps its old colour.
        /// </summary>
        private void updateColorMargin()
        {
            for (int i = 0; i < m_LabelsValue.Count; i++)
            {
                if (i == 10 || i == 11 || i == 15 || i == 16)
                {
                    this.setPositionProfitLossColor((Label)m_LabelsValue[i], ((Label)m_LabelsValue[i]).Text);
                }
                else
                {
                    ((Label)m_LabelsValue[i]).ForeColor = commonTextColor;
                }
            }
        }


        /// <summary>
        /// Text colours from the current theme: minus, zero and plus colours for the profit and
        /// loss cells, and a common colour for everything else. InitColorSetting sets them.
        /// </summary>
        System.Drawing.Color minusValueTextColor;
        System.Drawing.Color zeroValueTextColor;
        System.Drawing.Color plusValueTextColor;
        System.Drawing.Color commonTextColor;
        void InitColorSetting()
        {
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;

        }

        /// <summary>
        /// Fills the value cells from the account snapshot held by Raw, and returns at once if
        /// setupControlsEN has not built the cells. The field-to-cell mapping is the same as in
        /// UpdateMargin, so a change to one must be made in the other.
        /// </summary>
        private void InitValueOnLoad()
        {
            if (m_LabelsValue.Count == 0)
            {
                return;
            }
            AccountMarginInfo accountMarginInfo = Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto;
            this.FormatNumber((Label)m_LabelsValue[0], accountMarginInfo.CashAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[1], accountMarginInfo.ReceivedMargin, 0);
            this.FormatNumber((Label)m_LabelsValue[2], accountMarginInfo.OrderCapacity, 0);
            this.FormatNumber((Label)m_LabelsValue[3], accountMarginInfo.PaymentPossibleAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[4], accountMarginInfo.PaymentScheduledAmount, 0);
            // The maintenance ratio in cell 5 is blanked when the required margin is the string
            // "0"; otherwise it is shown with two fixed decimals, so "123.456" becomes "123.46".
            if (accountMarginInfo.OrderRequiredMargin.Equals("0"))
                ((Label)m_LabelsValue[5]).Text = "";
            else
                this.FormatNumberRatio((Label)m_LabelsValue[5], accountMarginInfo.MarginMaintenanceRatio, 2);
            this.FormatNumber((Label)m_LabelsValue[6], accountMarginInfo.OrderRequiredMargin, 0);
            this.FormatNumber((Label)m_LabelsValue[7], accountMarginInfo.marginCallAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[8], accountMarginInfo.appropriationAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[9], accountMarginInfo.OnOrderRequirdMargin, 0);
            // Cell 10 is derived: position profit and loss minus swap profit and loss, so "15000"
            // and "2000" give 13,000 in the plus colour. When either string is null or empty the
            // cell shows 0 in the zero colour, and a non-integer string makes long.Parse throw.
            long profitLossWithoutSwap = 0;
            if (!string.IsNullOrEmpty(accountMarginInfo.PositionProfitLoss) && !string.IsNullOrEmpty(accountMarginInfo.OpenSwapProfitLoss))
            {
                profitLossWithoutSwap = long.Parse(accountMarginInfo.PositionProfitLoss) - long.Parse(accountMarginInfo.OpenSwapProfitLoss);
            }
            setPositionProfitLossColor((Label)m_LabelsValue[10], profitLossWithoutSwap.ToString());
            // FormatNumber resets the colour to the common one, so the sign colour has to be
            // applied after it; setPositionProfitLossColor also rewrites the text with
            // invariant-culture grouping.
            this.FormatNumber((Label)m_LabelsValue[11], accountMarginInfo.OpenSwapProfitLoss, 0);
            this.setPositionProfitLossColor((Label)m_LabelsValue[11], accountMarginInfo.OpenSwapProfitLoss);
            this.FormatNumber((Label)m_LabelsValue[12], accountMarginInfo.AlarmBaseAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[13], accountMarginInfo.LossCutBaseAmount, 0);
            // Leverage is shown as received; a null value leaves the previous text in place.
            if (accountMarginInfo.NowLeverage != null)
                ((Label)m_LabelsValue[14]).Text = accountMarginInfo.NowLeverage;
            this.FormatNumber((Label)m_LabelsValue[15], accountMarginInfo.PositionProfitLoss, 0);
            this.setPositionProfitLossColor((Label)m_LabelsValue[15], accountMarginInfo.PositionProfitLoss);
            this.FormatNumber((Label)m_LabelsValue[16], accountMarginInfo.PositionProfitLossWithoutLockPosition, 0);
            this.setPositionProfitLossColor((Label)m_LabelsValue[16], accountMarginInfo.PositionProfitLossWithoutLockPosition);
            this.FormatNumber((Label)m_LabelsValue[17], accountMarginInfo.insufficientAmount, 0);

        }

        /// <summary>
        /// Applies the display style from settings once the form is on screen, which also runs a
        /// sizing pass.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            DisplayScreenStyle(iDisplayStyle);
            this.Invalidate();
        }

        #region Setting
        /// <summary>
        /// Takes the first saved margin-status entry, applies its help button and style, and
        /// removes it, so each form restoring this way takes the next entry in the order
        /// SaveSetting appended them. With no entry the defaults stay. The style button is labelled
        /// with the style a click would switch to.
        /// </summary>
        public override void LoadSetting()
        {
            base.LoadSetting();
            // Set before the entry check, so the narrow-title layout is forced on the next sizing
            // pass even when no entry exists.
            m_isLoadSetting = true;
            
            MarginInquiryStatusSetting _setting = null;
            if (PenguinApplicationSetting.Instance().MarginStatusScreen != null &&
         PenguinApplicationSetting.Instance().MarginStatusScreen.LstMarginStatus != null &&
         PenguinApplicationSetting.Instance().MarginStatusScreen.LstMarginStatus.Count > 0
                )
            {
                _setting = PenguinApplicationSetting.Instance().MarginStatusScreen.LstMarginStatus[0];
                this.SetButtonSummary(_setting.SelectedButton);
                this.iDisplayStyle = _setting.DisplayStyle;
                if (iDisplayStyle == (int)DisplayStyle.Simple)
                {
                    this.mdiControlPanel1.DisplayStandardButton.Text = m_ResourceManager.GetString("lblDisplayStandard", _culInfo);
                }
                else
                {
                    this.mdiControlPanel1.DisplayStandardButton.Text = m_ResourceManager.GetString("lblDisplaySimple!", _culInfo);
                }

                PenguinApplicationSetting.Instance().MarginStatusScreen.LstMarginStatus.RemoveAt(0);
            }
        }

        /// <summary>
        /// Applies a given setting without consuming the shared list and without setting
        /// m_isLoadSetting, so no layout is forced; _setting must not be null.
        /// </summary>
        public void LoadSetting(MarginInquiryStatusSetting _setting)
        {
            base.LoadSetting();
            this.SetButtonSummary(_setting.SelectedButton);
            this.iDisplayStyle = _setting.DisplayStyle;
            if (iDisplayStyle == (int)DisplayStyle.Simple)
            {
                this.mdiControlPanel1.DisplayStandardButton.Text = m_ResourceManager.GetString("lblDisplayStandard", _culInfo);
            }
            else
            {
                this.mdiControlPanel1.DisplayStandardButton.Text = m_ResourceManager.GetString("lblDisplaySimple!", _culInfo);
            }
        }

        /// <summary>
        /// Builds the same record that SaveSetting stores, without adding it to the shared list;
        /// WorkspaceID is the workspace's position in the workspace list.
        /// </summary>
        public MarginInquiryStatusSetting GetSetting()
        {
            return new MarginInquiryStatusSetting() { WorkspaceID = AppCode.Data.Workspace.Workspaces.IndexOf(Workspace), SelectedButton = this.m_iButton, DisplayStyle = iDisplayStyle };
        }
        #endregion Setting

        /// <summary>
        /// Handler for the static AccountInfoWorker.AccountMarginUpdated event, wired in the
        /// constructor and removed in OnClosed. The cell-to-field mapping must stay identical to
        /// InitValueOnLoad.
        /// </summary>
        private void UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
        {
            if (m_LabelsValue.Count == 0)
            {
                return;
            }
            AccountMarginInfo accountMarginInfo = e.MarginInfo;
            this.FormatNumber((Label)m_LabelsValue[0], accountMarginInfo.CashAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[1], accountMarginInfo.ReceivedMargin, 0);
            this.FormatNumber((Label)m_LabelsValue[2], accountMarginInfo.OrderCapacity, 0);
            this.FormatNumber((Label)m_LabelsValue[3], accountMarginInfo.PaymentPossibleAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[4], accountMarginInfo.PaymentScheduledAmount, 0);
            // OrderRequiredMargin must not be null here. The ratio cell is blanked only when the
            // value is exactly the string "0".
            if (accountMarginInfo.OrderRequiredMargin.Equals("0"))
                ((Label)m_LabelsValue[5]).Text = "";
            else
                this.FormatNumberRatio((Label)m_LabelsValue[5], accountMarginInfo.MarginMaintenanceRatio, 2);
            this.FormatNumber((Label)m_LabelsValue[6], accountMarginInfo.OrderRequiredMargin, 0);
            this.FormatNumber((Label)m_LabelsValue[7], accountMarginInfo.marginCallAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[8], accountMarginInfo.appropriationAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[9], accountMarginInfo.OnOrderRequirdMargin, 0);
            // As in InitValueOnLoad, cell 10 is computed as position minus swap profit and loss,
            // or 0 when either is missing.
            long profitLossWithoutSwap = 0;
            if (!string.IsNullOrEmpty(accountMarginInfo.PositionProfitLoss) && !string.IsNullOrEmpty(accountMarginInfo.OpenSwapProfitLoss))
            {
                profitLossWithoutSwap = long.Parse(accountMarginInfo.PositionProfitLoss) - long.Parse(accountMarginInfo.OpenSwapProfitLoss);
            }
            setPositionProfitLossColor((Label)m_LabelsValue[10], profitLossWithoutSwap.ToString());
            this.FormatNumber((Label)m_LabelsValue[11], accountMarginInfo.OpenSwapProfitLoss, 0);
            this.setPositionProfitLossColor((Label)m_LabelsValue[11], accountMarginInfo.OpenSwapProfitLoss);
            this.FormatNumber((Label)m_LabelsValue[12], accountMarginInfo.AlarmBaseAmount, 0);
            this.FormatNumber((Label)m_LabelsValue[13], accountMarginInfo.LossCutBaseAmount, 0);
            if (accountMarginInfo.NowLeverage != null)
                ((Label)m_LabelsValue[14]).Text = accountMarginInfo.NowLeverage;
            this.FormatNumber((Label)m_LabelsValue[15], accountMarginInfo.PositionProfitLoss, 0);
            this.setPositionProfitLossColor((Label)m_LabelsValue[15], accountMarginInfo.PositionProfitLoss);
            this.FormatNumber((Label)m_LabelsValue[16], accountMarginInfo.PositionProfitLossWithoutLockPosition, 0);
            this.setPositionProfitLossColor((Label)m_LabelsValue[16], accountMarginInfo.PositionProfitLossWithoutLockPosition);
            this.FormatNumber((Label)m_LabelsValue[17], accountMarginInfo.insufficientAmount, 0);

        }
        #region Font,Colorv...

        /// <summary>
        /// Picks a label font, row height and label top offset for the size code; LARGE, for
        /// example, gives 32-pixel rows with labels 8 pixels from the top. An unknown code keeps
        /// LBLFont1, a top offset of 0 and the previous row height. Every row and label is then
        /// resized, and OnResize runs a sizing pass.
        /// </summary>
        public override void FontSize(int size)
        {
            base.FontSize(size);
            Font font = PenguinFactory.SharedThemeSetting.LBLFont1;
            int sp = 0;
            int height = 0;
            switch (size)
            {
                case (int)CommonConstants.FontSize.SMALL:
                    {
                        font = PenguinFactory.SharedThemeSetting.LBLFont8;
                        controlHeight = 24;
                        sp = 7;
                        break;
                    }
                case (int)CommonConstants.FontSize.MEDIUM:
                    {
                        font = PenguinFactory.SharedThemeSetting.LBLFont10;
                        controlHeight = 26;
                        sp = 8;
                        break;
                    }
                case (int)CommonConstants.FontSize.STANDARD:
                    {
                        font = PenguinFactory.SharedThemeSetting.LBLFont4;
                        controlHeight = 28;
                        sp = 8;
                        break;
                    }
                case (int)CommonConstants.FontSize.LARGE:
                    {
                        font = PenguinFactory.SharedThemeSetting.LBLFont5;
                        controlHeight = 32;
                        sp = 8;
                        break;
                    }
                case (int)CommonConstants.FontSize.OVER:
                    {
                        font = PenguinFactory.SharedThemeSetting.LBLFont6;
                        controlHeight = 38;
                        sp = 8;
                        break;
                    }
            }
            height = font.Height;
            this.setFontType(font);
            int i = 0;

            // Each pass handles one table row: cell i in the left pair and cell i+9 in the right
            // pair. Labels get the font's height and sit sp pixels down, and title labels are also
            // indented 5 pixels.
            for(i = 0; i <9; i++)
            {
                p0.RowStyles[i].Height = controlHeight;
                Label title = ((Label)m_LabelsTitle[i]);
                title.Left = 5;
                title.Top = sp;
                title.Height = height;
                Label title2 = ((Label)m_LabelsTitle[i + 9]);
                title2.Left = 5;
                title2.Top = sp;
                title2.Height = height;
                Label value = ((Label)m_LabelsValue[i]);
                value.Top = sp;
                value.Height = height;
                Label value2 = ((Label)m_LabelsValue[i + 9]);
                value2.Top = sp;
                value2.Height = height;
            }
          
            // Column widths depend on measured text, which changes with the font, so the layout is
            // recomputed.
            this.OnResize(new EventArgs());
            this.Invalidate();
        }

    
        /// <summary>
        /// Appends this form's workspace index, help button and style to the shared list, creating
        /// the list holder when it is absent; the parameterless LoadSetting later consumes entries
        /// from the front.
        /// </summary>
        public override void SaveSetting()
        {
            base.SaveSetting();
            MarginInquiryStatusSetting _setting = new MarginInquiryStatusSetting();
            _setting.WorkspaceID = AppCode.Data.Workspace.Workspaces.IndexOf(Workspace);
            _setting.SelectedButton = this.m_iButton;
            _setting.DisplayStyle = iDisplayStyle;
            if (PenguinApplicationSetting.Instance().MarginStatusScreen == null)
            {
                PenguinApplicationSetting.Instance().MarginStatusScreen = new ListMarginStatusSetting();
            }
            PenguinApplicationSetting.Instance().MarginStatusScreen.LstMarginStatus.Add(_setting);
        }

        /// <summary>
        /// Detaches from both static events and records, for the form template, that this form
        /// existed, along with its location and size. When Attached, the current Size is stored;
        /// otherwise the size kept in AttachedInfo is stored.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            AccountInfoWorker.AccountMarginUpdated -= UpdateMargin;
            if (m_ResourceManager != null) { m_ResourceManager.ReleaseAllResources(); }
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm25000 = true;
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor25000.FormLocation = this.AttachedLocationMDI;
            if (this.Attached)
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor25000.FormSize = this.Size;
            else
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor25000.FormSize = this.AttachedInfo._size;
        }

        #endregion Font,Color
        /// <summary>
        /// Builds the whole grid. It loads the three string lists, sets up the control panel and
        /// its style button, and configures the table's columns and rows. It then creates the 18
        /// title/value panel pairs with their labels and ends by applying the workspace font size.
        /// It must run before any code that indexes the parallel lists.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.Text = m_ResourceManager.GetString("lblMarginAccountInfoDetails", _culInfo);
            // Caption order defines cell order, from index 0 (cash balance) to 17 (insufficient
            // amount), matching the value mapping in InitValueOnLoad and UpdateMargin.
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblCashBalance", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblCashAvailable", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblTradingPower", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblPaymentPossibleAmount", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblPaymentScheduledAmount", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblMarginMaintenanceRate", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblRequiredMargin", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblAdoptionAmount", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblMarginCallAmount", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblOnOrderMargin", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblPnlInclSwap", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblSwapProfitLoss", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblAlertBase", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblLossCutBase", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblCurrentLeverage", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblValuationProfitLoss", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblValuationProfitLossLockPosition", _culInfo));
            this.m_TextTitle.Add(m_ResourceManager.GetString("lblInsufficientAmount", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnCashBalance", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnCashAvailable", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnTradingPower", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnPaymentPossibleAmount", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnPaymentScheduledAmount", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnMarginMaintenanceRate", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnRequiredMargin", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnAdoptionAmount", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnMarginCallAmount", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnOnOrderMargin", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnPnlInclSwap", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnSwapProfitLoss", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnAlertBase", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnLossCutBase", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnCurrentLeverage", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnValuationProfitLoss", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnValuationProfitLossLockPosition", _culInfo));
            this.m_TextTitle2.Add(m_ResourceManager.GetString("btnInsufficientAmount", _culInfo));

            // Explanations by cell index; cells 7, 8 and 17 have no help button, so btn_Click
            // never reaches their entries.
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageCashBalanceText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageCashAvailableText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageTradingPowerText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessagePaymentPossibleAmountText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessagePaymentScheduledAmountText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("lblMarginMaintenanceRate", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageRequiredMarginText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageAdoptionAmountText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageMarginCallAmountText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageOnOrderMarginText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("lblPnlInclSwap", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageSwapProfitLossText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageAlertBaseText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageLossCutBaseText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageCurrentLeverageText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageValuationProfitLossText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageValuationProfitLossLockPositionText", _culInfo));
            this.m_Text_Message.Add(m_ResourceManager.GetString("value.MessageOnOrderMarginText", _culInfo));

            

            this.mdiControlPanel1.ApplyLanguage(_culInfo);
            this.mdiControlPanel1.ApplyTheme(_theme);
            toolStrip_PrintScreen.Text = m_ResourceManager.GetString("lblPrint", _culInfo);

            this.mdiControlPanel1.MenuStrip = this.settingContextMenuStrip;
            this.mdiControlPanel1.MenuButtonVisibile = true;
            this.mdiControlPanel1.IsDisplayStandardButton = true;
            // Each click toggles between Simple and Standard through DisplayStandardButton_Click.
            mdiControlPanel1.DisplayStandardButton.Click += new EventHandler(DisplayStandardButton_Click);
            this.mdiControlPanel1.Attached = true;
            this.mdiControlPanel1.Refresh();

            this.mdiControlPanel1.Text = m_ResourceManager.GetString("lblMarginAccountInfoDetails", _culInfo);
            if (iDisplayStyle == (int)DisplayStyle.Simple)
            {
                this.mdiControlPanel1.DisplayStandardButton.Text = m_ResourceManager.GetString("lblDisplayStandard", _culInfo);
            }
            else
            {
                this.mdiControlPanel1.DisplayStandardButton.Text = m_ResourceManager.GetString("lblDisplaySimple!", _culInfo);
            }
            this.p0.DoubleBuffered(true);
            this.p1.DoubleBuffered(true);       
            this.DoubleBuffered = true;
            this.p0.CellBorderStyle =TableLayoutPanelCellBorderStyle.None;
            // Adds four 25% column styles: title and value for cells 0–8 on the left, then title
            // and value for cells 9–17 on the right. Rows get absolute heights that FontSize fills
            // in later.
            this.p0.ColumnCount = 4;
            this.p0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.p0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.p0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.p0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.p0.RowCount = 9;
            for (int i=0;i<9;i++)
            {
               
                this.p0.RowStyles.Add(new RowStyle(SizeType.Absolute));
            }

            // Cell i goes to row i, columns 0 and 1, when i is below 9, and to row i-9, columns 2
            // and 3, otherwise; cell 10, for example, lands in row 1, columns 2 and 3.
            for (int i = 0; i < MAXCONTROL; i++)
            {
                MyPanelBar panelT = new MyPanelBar();
                MyPanelBar panelV = new MyPanelBar();
                m_PanelsTitle.Add(panelT);
                m_PanelsValue.Add(panelV);
                Label labelT = new Label();
                Label labelV = new Label();
                m_LabelsTitle.Add(labelT);
                m_LabelsValue.Add(labelV);
                if (i < 9)
                {
                    this.p0.Controls.Add(panelV, 1, i);
                    this.p0.Controls.Add(panelT, 0, i);
                }
                else
                {
                    this.p0.Controls.Add(panelV, 3, i-9);
                    this.p0.Controls.Add(panelT, 2, i-9);
                }

                panelV.MinimumSize = this.mMinimumPanelSie;
                panelV.Margin = new Padding(0);
                panelT.Margin = new Padding(1,0,0,0);
                panelV.Controls.Add((Label)m_LabelsValue[i]);
                panelT.Controls.Add((Label)m_LabelsTitle[i]);
                panelT.MinimumSize = this.mMinimumPanelSie;
                panelT.BackColor = m_Color1;
                panelT.Enable3D = true;
                panelV.Dock = DockStyle.Fill;
                panelT.Dock = DockStyle.Fill;

                // Every cell except 7, 8 and 17 gets a help button whose Tag is the cell index,
                // which btn_Click reads back. The label is added first, so the help panel sits at
                // Controls[1], where setFontType looks for it.
                if (i != 7 && i != 8 && i != 17)
                {
                    PanelSummary titleDetail = new PanelSummary();
                    titleDetail.SetTitle(m_TextTitle2[i].ToString());
                    titleDetail.btn.Tag = i;
                    titleDetail.btn.Click += btn_Click;
                    panelT.Controls.Add(titleDetail);
                }
                // Value panels alternate background by index: even indices use m_Color2 and odd
                // ones use m_Color3.
                if (i % 2 == 0)
                {
                    panelV.BackColor = m_Color2;
                }
                else
                {
                    panelV.BackColor = m_Color3;
                }

                // Value labels are right-aligned and start blank until InitValueOnLoad fills them;
                // title labels show their caption and end in an ellipsis when clipped.
                labelV.AutoSize = false;
                labelV.UseCompatibleTextRendering = false;
                labelV.FlatStyle = FlatStyle.Flat;
                labelV.TextAlign = ContentAlignment.TopRight;
                labelV.Text = "";
                labelV.BackColor = Color.Transparent;
                labelV.ForeColor = this.commonTextColor;

                labelT.UseCompatibleTextRendering = false;
                labelT.TextAlign = ContentAlignment.TopLeft;
                labelT.AutoSize = false;
                labelT.Text = m_TextTitle[i].ToString();
                labelT.BackColor = Color.Transparent;
                labelT.ForeColor = PenguinFactory.SharedThemeSetting.SummaryMainTextColor;
                labelT.AutoEllipsis = true;

            }
            // The style button gets its own fixed font, which setFontType does not change when
            // FontSize runs next.
            mdiControlPanel1.DisplayStandardButton.Font = PenguinFactory.SharedThemeSetting.LBLFont10;
            // Font size
            this.FontSize(AppCode.Data.Workspace.FontSize);

        }


         #region Display Std/Sim
        /// <summary>
        /// Simple hides every help panel, sets each column to 25%, hides the explanation box and
        /// shrinks p1 by its height. Standard shows them again, gives titles 35% and values 15%,
        /// and grows p1 back. The matching sizing routine then recalculates widths and heights.
        /// </summary>
        private void DisplayScreenStyle(int displayStyle)

        {
            if (displayStyle == (int)DisplayStyle.Simple)
            {
                // Help panels are found by type among each title panel's controls rather than by
                // position.
                for (int i = m_PanelsTitle.Count - 1; i >= 0; i--)
                {
                    for (int j = ((MyPanelBar)m_PanelsTitle[i]).Controls.Count - 1; j >= 0; j--)
                    {
                        if (((MyPanelBar)m_PanelsTitle[i]).Controls[j] is PanelSummary)
                        {
                            ((MyPanelBar)m_PanelsTitle[i]).Controls[j].Visible = false;
                        }
                    }
                }
                for (int i = 0; i < p0.ColumnStyles.Count; i++)
                {
                    p0.ColumnStyles[i].SizeType = SizeType.Percent;
                    p0.ColumnStyles[i].Width = 25F;
                }
                this.txtDisplayExplain.Visible = false;
                this.p1.Height -=txtDisplayExplain.Height;
            }
            else
            {
                for (int i = m_PanelsTitle.Count - 1; i >= 0; i--)
                {
                    for (int j = ((MyPanelBar)m_PanelsTitle[i]).Controls.Count - 1; j >= 0; j--)
                    {
                        if (((MyPanelBar)m_PanelsTitle[i]).Controls[j] is PanelSummary)
                        {
                            ((MyPanelBar)m_PanelsTitle[i]).Controls[j].Visible = true;
                        }
                    }
                }
                p0.ColumnStyles[0].SizeType = SizeType.Percent;
                p0.ColumnStyles[1].SizeType = SizeType.Percent;
                p0.ColumnStyles[2].SizeType = SizeType.Percent;
                p0.ColumnStyles[3].SizeType = SizeType.Percent;
                p0.ColumnStyles[0].Width = 35F;
                p0.ColumnStyles[1].Width = 15F;
                p0.ColumnStyles[2].Width = 35F;
                p0.ColumnStyles[3].Width = 15F;
                this.txtDisplayExplain.Visible = true;
                this.p1.Height += txtDisplayExplain.Height;
               
            }
            if (displayStyle == (int)DisplayStyle.Simple)
            {
                UpdateSizeSimpleMode();
            }
            else
            {
                UpdateSizeStandardMode();
            }
        }

        /// <summary>
        /// Flips the style, relabels the button with the short name of the style the next click
        /// would switch to, and applies the new style.
        /// </summary>
        void DisplayStandardButton_Click(object sender, EventArgs e)
        {
            this.iDisplayStyle = 
                this.iDisplayStyle == (int)DisplayStyle.Simple ? (int)DisplayStyle.Standard : (int)DisplayStyle.Simple;
            if (iDisplayStyle == (int)DisplayStyle.Simple)
            {
                this.mdiControlPanel1.DisplayStandardButton.Text = m_ResourceManager.GetString("lblDisplayStandardShort", _culInfo);
            }
            else
            {
                this.mdiControlPanel1.DisplayStandardButton.Text = m_ResourceManager.GetString("lblDisplaySimpleShort", _culInfo);

            }

            DisplayScreenStyle(iDisplayStyle);

        }

        /// <summary>
        /// Shows the explanation for the clicked cell, using the index that setupControlsEN stored
        /// in the button's Tag. The caret is moved to the start and scrolled into view before the
        /// text is replaced, and the box width is matched to p1.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            PCButton btn = (PCButton)sender;
            if (btn != null)
            {
                m_iButton = (int)btn.Tag;
                txtDisplayExplain.SelectionStart = 0;
                txtDisplayExplain.SelectionLength = 1;
                txtDisplayExplain.ScrollToCaret();
                txtDisplayExplain.Text = m_Text_Message[m_iButton].ToString();
                this.txtDisplayExplain.Width = p1.Width;
            }
        }
        /// <summary>
        /// Every resize re-runs the sizing routine for the active style.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (iDisplayStyle == (int)DisplayStyle.Simple)
            {
                UpdateSizeSimpleMode();
            }
            else
            {
                UpdateSizeStandardMode();
            }
        }

        /// <summary>
        /// Measures the widest value text, adds 10 pixels, and compares the result with a quarter
        /// of the table width. If it fits, all columns share 25% each (state 0). If not, either the
        /// value columns are fixed to that width (state 1) or the title columns are narrowed to 25
        /// pixels (state 2). Labels are then fitted to their panels, and the heights of the table,
        /// explanation box and p1 are set.
        /// </summary>
        private void UpdateSizeSimpleMode()
        {
            this.p0.Width = ClientRectangle.Width-10;
            this.p1.Width = ClientRectangle.Width-10;
           
            bool IsHSize = false;
            // A pass counts as growing when the form is wider than on the previous pass; the width
            // is recorded before the early return so the comparison stays current.
            if (this.Width > oldWidth)
            {
                IsHSize = true;
            }
            oldWidth = this.Width;
            if (m_PanelsValue.Count == 0)
            {
                return;
            }
            int width = 25;
            MyPanelBar panel1Title = (MyPanelBar)m_PanelsTitle[0];
            MyPanelBar panel1Value = (MyPanelBar)m_PanelsValue[0];
            bool IsMinWidth = false;
            if (this.Width <= this.MinimumSize.Width)
            {
                IsMinWidth = true;
            }
            int maxWTV = 0;
            for (int i = 0; i < MAXCONTROL; i++)
            {
                Label labelTest = (Label)m_LabelsValue[i];
                Size size2 = TextRenderer.MeasureText(labelTest.Text, labelTest.Font);

                if (size2.Width > maxWTV)
                {
                    maxWTV = size2.Width;
                }
            }
            maxWTV += 10;
            // With p0 600 pixels wide, for example, a quarter is 150; if the widest value text
            // measures 160, maxWTV is 170 and the overflow branch below is taken.
            int hOneControlWidthMax = p0.Width / 4;
            if (m_isLoadSetting)
            {
                m_isLoadSetting = false;
                if (state != 2)
                {
                    this.p0.ColumnStyles[0].SizeType = SizeType.Absolute;
                    this.p0.ColumnStyles[2].SizeType = SizeType.Absolute;
                    this.p0.ColumnStyles[1].SizeType = SizeType.Percent;
                    this.p0.ColumnStyles[3].SizeType = SizeType.Percent;
                    this.p0.ColumnStyles[1].Width = 100;
                    this.p0.ColumnStyles[3].Width = 100;
                    this.p0.ColumnStyles[0].Width = width;
                    this.p0.ColumnStyles[2].Width = width;
                    state = 2;
                }
            }
            if (hOneControlWidthMax < maxWTV)
            {
                // Titles are narrowed in three cases: the first title panel is already under 25
                // pixels while shrinking, the first value panel is narrower than the value text
                // while growing, or the form is at its minimum width. Otherwise the value columns
                // are fixed at maxWTV and the title columns split the rest equally.
                if (((panel1Title.Width < width) && !IsHSize) || ((panel1Value.Width < maxWTV) & IsHSize) || IsMinWidth)
                {
                    if (state != 2)
                    {
                        this.p0.ColumnStyles[0].SizeType = SizeType.Absolute;
                        this.p0.ColumnStyles[2].SizeType = SizeType.Absolute;
                        this.p0.ColumnStyles[1].SizeType = SizeType.Percent;
                        this.p0.ColumnStyles[3].SizeType = SizeType.Percent;
                        this.p0.ColumnStyles[1].Width = 100;
                        this.p0.ColumnStyles[3].Width = 100;
                        this.p0.ColumnStyles[0].Width = width;
                        this.p0.ColumnStyles[2].Width = width;
                        state = 2;
                    }
                }
                else
                {
                    if (state != 1)
                    {
                        this.p0.ColumnStyles[0].SizeType = SizeType.Percent;
                        this.p0.ColumnStyles[2].SizeType = SizeType.Percent;
                        this.p0.ColumnStyles[1].SizeType = SizeType.Absolute;
                        this.p0.ColumnStyles[3].SizeType = SizeType.Absolute;
                        this.p0.ColumnStyles[0].Width = 100;
                        this.p0.ColumnStyles[2].Width = 100;
                        this.p0.ColumnStyles[1].Width = maxWTV;
                        this.p0.ColumnStyles[3].Width = maxWTV;
                        state = 1;
                    }
                }
            }
            else
            {
                if (state != 0)
                {

                    for (int i = 0; i < p0.ColumnStyles.Count; i++)
                    {
                        p0.ColumnStyles[i].SizeType = SizeType.Percent;
                        p0.ColumnStyles[i].Width = 25F;
                    }
                    state = 0;
                }
            }
            this.p0.SuspendLayout();
            this.SuspendLayout();
            // Labels are kept 5 pixels narrower than their panels.
            for (int i = 0; i < MAXCONTROL; i++)
            {
                ((Label)m_LabelsTitle[i]).Width = ((MyPanelBar)m_PanelsTitle[i]).Width - 5;
                ((Label)m_LabelsValue[i]).Width = ((MyPanelBar)m_PanelsValue[i]).Width - 5;

            }
            // Nine rows of controlHeight, so 9 × 28 = 252 at the standard font; if the table would
            // come within 5 pixels of the client bottom, it is limited to the client height minus
            // 30.
            int heigthCurrent = this.controlHeight * MAXCONTROL/2 ;
            if (heigthCurrent + this.p0.Top > this.ClientRectangle.Height - 5)
            {
                this.p0.Height= this.ClientRectangle.Height - 30;
                
            }else
            {
                this.p0.Height = heigthCurrent;
            }
            // The explanation box sits directly under the table and takes the remaining height
            // less 30 pixels. With a 512-pixel client and a 252-pixel table it gets 230, and p1
            // becomes 482; p1 uses the unclamped table height.
            this.txtDisplayExplain.Top = this.p0.Top + this.p0.Height;
            this.txtDisplayExplain.Height = this.ClientRectangle.Height - this.p0.Height - 30;
            this.p1.Height = heigthCurrent + this.txtDisplayExplain.Height;

            // Layout was suspended while sizes changed, so the table lays out once with the final
            // values.
            this.p0.ResumeLayout(false);
            this.p0.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();



        }

        /// <summary>
        /// Follows the same state rules as UpdateSizeSimpleMode, with three differences. The state
        /// 0 layout is 35% titles and 15% values, the caption widths are also measured to place the
        /// help panels, and the table height is not limited by the client height.
        /// </summary>
        private void UpdateSizeStandardMode()
        {
            this.p0.Width = ClientRectangle.Width - 10;
            this.p1.Width = ClientRectangle.Width - 10;
            this.txtDisplayExplain.Width = this.p1.Width;
            bool IsHSize = false;
            if (this.Width > oldWidth)
            {
                IsHSize = true;
            }
            oldWidth = this.Width;
            if (m_PanelsValue.Count == 0)
            {
                return;
            }
            int width = 25;
            MyPanelBar panel1Title = (MyPanelBar)m_PanelsTitle[0];
            MyPanelBar panel1Value = (MyPanelBar)m_PanelsValue[0];
            bool IsMinWidth = false;
            if (this.Width <= this.MinimumSize.Width)
            {
                IsMinWidth = true;
            }
            int maxWTV = 0;
            int maxWTT = 0;
            for (int i = 0; i < MAXCONTROL; i++)
            {
                Label labelTest = (Label)m_LabelsValue[i];
                Size size2 = TextRenderer.MeasureText(labelTest.Text, labelTest.Font);

                if (size2.Width > maxWTV)
                {
                    maxWTV = size2.Width;
                }
                // maxWTT is the widest caption, used as a common label width so that the help
                // panels in a column start at the same x.
                Label labelTestT = (Label)m_LabelsTitle[i];
                Size size3 = TextRenderer.MeasureText(labelTestT.Text, labelTestT.Font);

                if (maxWTT < size3.Width)
                {
                    maxWTT = size3.Width;
                }
            }
            maxWTV += 10;
            int hOneControlWidthMax = p0.Width / 4;
            if (m_isLoadSetting)
            {
                m_isLoadSetting = false;
                if (state != 2)
                {
                    this.p0.ColumnStyles[0].SizeType = SizeType.Absolute;
                    this.p0.ColumnStyles[2].SizeType = SizeType.Absolute;
                    this.p0.ColumnStyles[1].SizeType = SizeType.Percent;
                    this.p0.ColumnStyles[3].SizeType = SizeType.Percent;
                    this.p0.ColumnStyles[1].Width = 100;
                    this.p0.ColumnStyles[3].Width = 100;
                    this.p0.ColumnStyles[0].Width = width;
                    this.p0.ColumnStyles[2].Width = width;
                    state = 2;
                }
            }
            if (hOneControlWidthMax < maxWTV)
            {
                if (((panel1Title.Width < width) && !IsHSize) || ((panel1Value.Width < maxWTV) & IsHSize) || IsMinWidth)
                {
                    if (state != 2)
                    {
                        this.p0.ColumnStyles[0].SizeType = SizeType.Absolute;
                        this.p0.ColumnStyles[2].SizeType = SizeType.Absolute;
                        this.p0.ColumnStyles[1].SizeType = SizeType.Percent;
                        this.p0.ColumnStyles[3].SizeType = SizeType.Percent;
                        this.p0.ColumnStyles[1].Width = 100;
                        this.p0.ColumnStyles[3].Width = 100;
                        this.p0.ColumnStyles[0].Width = width;
                        this.p0.ColumnStyles[2].Width = width;
                        state = 2;
                    }
                }
                else
                {
                    if (state != 1)
                    {
                        this.p0.ColumnStyles[0].SizeType = SizeType.Percent;
                        this.p0.ColumnStyles[2].SizeType = SizeType.Percent;
                        this.p0.ColumnStyles[1].SizeType = SizeType.Absolute;
                        this.p0.ColumnStyles[3].SizeType = SizeType.Absolute;
                        this.p0.ColumnStyles[0].Width = 100;
                        this.p0.ColumnStyles[2].Width = 100;
                        this.p0.ColumnStyles[1].Width = maxWTV;
                        this.p0.ColumnStyles[3].Width = maxWTV;
                        state = 1;
                    }
                }
            }
            else
            {
                if (state != 0)
                {
                    p0.ColumnStyles[0].SizeType = SizeType.Percent;
                    p0.ColumnStyles[1].SizeType = SizeType.Percent;
                    p0.ColumnStyles[2].SizeType = SizeType.Percent;
                    p0.ColumnStyles[3].SizeType = SizeType.Percent;
                    p0.ColumnStyles[0].Width = 35F;
                    p0.ColumnStyles[1].Width = 15F;
                    p0.ColumnStyles[2].Width = 35F;
                    p0.ColumnStyles[3].Width = 15F;
                    state = 0;
                }
            }
            this.p0.SuspendLayout();
            this.SuspendLayout();
            for (int i = 0; i < MAXCONTROL; i++)
            {
                Label labelT = (Label)m_LabelsTitle[i];
                // Each title label gets the widest caption width, capped at its panel width minus
                // 5; a maxWTT of 0 leaves label widths unchanged.
                if (maxWTT != 0)
                {
                    if (maxWTT < ((MyPanelBar)m_PanelsTitle[i]).Width - 5)
                    {
                        labelT.Width = maxWTT;
                    }
                    else
                    {
                        labelT.Width = ((MyPanelBar)m_PanelsTitle[i]).Width - 5;
                    }

                }
                // When the title panel's last control is a help panel, it is moved to the label's
                // right edge and given the panel width minus maxWTT. A 200-pixel panel with a
                // 120-pixel widest caption has its label spanning x 5 to 125 and a help panel at x
                // 125 that is 80 pixels wide.
                if (((MyPanelBar)m_PanelsTitle[i]).Controls[((MyPanelBar)m_PanelsTitle[i]).Controls.Count - 1] is PanelSummary)
                {
                    ((MyPanelBar)m_PanelsTitle[i]).Controls[((MyPanelBar)m_PanelsTitle[i]).Controls.Count - 1].Location =
                        new Point(labelT.Right, ((MyPanelBar)m_PanelsTitle[i]).Controls[((MyPanelBar)m_PanelsTitle[i]).Controls.Count - 1].Location.Y);
                    ((MyPanelBar)m_PanelsTitle[i]).Controls[((MyPanelBar)m_PanelsTitle[i]).Controls.Count - 1].Margin = new Padding(0,labelT.Location.Y,0,0);
                    ((MyPanelBar)m_PanelsTitle[i]).Controls[((MyPanelBar)m_PanelsTitle[i]).Controls.Count - 1].Width =
                       ((MyPanelBar)m_PanelsTitle[i]).Width - maxWTT;
                }
                ((Label)m_LabelsValue[i]).Width = ((MyPanelBar)m_PanelsValue[i]).Width - 5;

            }
            
            // The table takes nine full rows here regardless of client height, and the explanation
            // box gets the client height minus the table and 30 pixels.
            int heigthCurrent = this.controlHeight * MAXCONTROL / 2;
            this.p0.Height = heigthCurrent;
            this.txtDisplayExplain.Top = this.p0.Top + this.p0.Height;
            this.txtDisplayExplain.Height = this.ClientRectangle.Height - this.p0.Height - 30;
            this.p1.Height = heigthCurrent + this.txtDisplayExplain.Height;

            this.p0.ResumeLayout(false);
            this.p0.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
        #endregion Display
        #region Internal function
        /// <summary>
        /// Writes a numeric string with group separators in the current culture: decimalPoint 1 or
        /// 2 gives that many decimals, and any other value gives none, so "1234567" with 0 becomes
        /// "1,234,567" where commas group digits. Null or empty blanks the text and keeps the
        /// colour; otherwise the colour resets to the common one. A non-numeric string makes
        /// double.Parse throw.
        /// </summary>
        private void FormatNumber(Label lbl, string value, int decimalPoint)
        {
            if (value == "" || value == null)
            {
                lbl.Text = "";
                return;
            }
            if (decimalPoint == 1)
            {
                lbl.Text = double.Parse(value).ToString("N1") ?? "";
            }
            else if (decimalPoint == 2)
            {
                lbl.Text = double.Parse(value).ToString("N2") ?? "";
            }
            else
            {
                lbl.Text = double.Parse(value).ToString("N0") ?? "";
            }
            lbl.ForeColor = commonTextColor;
        }

        /// <summary>
        /// Like FormatNumber, except that decimalPoint 2 uses fixed-point without group separators
        /// and the colour is never touched. A decimalPoint other than 1 or 2 leaves the text
        /// unchanged.
        /// </summary>
        private void FormatNumberRatio(Label lbl, string value, int decimalPoint)
        {
            if (value == "" || value == null)
            {
                lbl.Text = "";
                return;
            }
            if (decimalPoint == 1)
            {
                lbl.Text = double.Parse(value).ToString("N1") ?? "";
            }
            else if (decimalPoint == 2)
            {
                lbl.Text = double.Parse(value).ToString("F2") ?? "";
            }   
        }

        /// <summary>
        /// Parses the value in the current culture, writes it with invariant-culture grouping and
        /// no decimals, and picks the minus, zero or plus colour by sign, so "-2500" shows "-2,500"
        /// in the minus colour. Null or empty blanks the text and keeps the colour, and any parse
        /// error is caught, leaving the label as it was.
        /// </summary>
        private void setPositionProfitLossColor(Label l, string value)
        {
            try
            {
                if (value == null || value == "")
                {
                    l.Text = "";
                    return;
                }
                double doubleValue = double.Parse(value);
                l.Text = doubleValue.ToString("N0", CultureInfo.InvariantCulture) ?? "";
                if (doubleValue < 0)
                {
                    
                    l.ForeColor = this.minusValueTextColor;
                }
                else if (doubleValue == 0)
                {
                    
                    l.ForeColor = this.zeroValueTextColor;
                }
                else
                {
                    
                    l.ForeColor = this.plusValueTextColor;
                }
               
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies one font to every title and value label and to the explanation box, and passes
        /// it to the help panel at Controls[1] of each title panel that has one.
        /// </summary>
        private void setFontType(Font font)
        {
            for (int i = 0; i < m_LabelsTitle.Count; i++)
            {
                ((Label)m_LabelsTitle[i]).Font = font;
                ((Label)m_LabelsValue[i]).Font = font;
                if (((MyPanelBar)m_PanelsTitle[i]).Controls.Count > 1 && ((MyPanelBar)m_PanelsTitle[i]).Controls[1]is PanelSummary)
                {
                    ((PanelSummary)((MyPanelBar)m_PanelsTitle[i]).Controls[1]).SetFontSize(font);
                }
            }
            txtDisplayExplain.Font = font;
        }
        /// <summary>
        /// Raises the control panel's top-most flag.
        /// </summary>
        public void ShowTopMost()
        {
            this.mdiControlPanel1.IsTopMost = true;
        }
        #endregion
        #region override paint
        /// <summary>
        /// r covers p1 plus one extra pixel above, to the right and below. When nine rows of
        /// controlHeight plus r's top stay under the client height plus 5, the strip from the
        /// bottom of r to 5 pixels above the client bottom is first filled with the form background
        /// colour and outlined. r is then filled with the control background colour.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(p1.Location.X, p1.Location.Y-1, p1.Width+1, p1.Height+1);
            if (controlHeight * MAXCONTROL / 2 + r.Y < this.ClientRectangle.Height + 5)
            {
                Rectangle r2 = new Rectangle(r.X, r.Y + r.Height, r.Width-1, this.ClientRectangle.Height - r.Height - r.Y - 5);
                g.FillRectangle(new SolidBrush(PenguinFactory.SharedThemeSetting.HRSForm24252627_BackgroundColor), r2);
                g.DrawRectangle(new System.Drawing.Pen(
                    PenguinFactory.SharedThemeSetting.HRSForm24252627_ControlBackgroundColor, 1F), r2);
            }
            g.FillRectangle(new SolidBrush(PenguinFactory.SharedThemeSetting.HRSForm24252627_ControlBackgroundColor), r);
            
        }
        #endregion

        /// <summary>
        /// Prints the form title as an image, merged with a capture drawn from p1's top-left
        /// corner. With no explanation text only p0's size is captured; otherwise p1's size is.
        /// When the form is shorter than p0's y position, or either size is zero, only the title
        /// image is printed.
        /// </summary>
        private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
        {
            int w = this.txtDisplayExplain.Text == ""?this.p0.Width:p1.Width;
            int h = this.txtDisplayExplain.Text == "" ? this.p0.Height : p1.Height;
            Bitmap newImg = Common.CreateBitmapImageFromString(this.Text, w, 0);
            if (this.Height < this.p0.Location.Y)
            {
                h = 0;
            }
            if(w>0 && h > 0)
            {
                Bitmap bm = new Bitmap(w, h);
                p1.DrawToBitmap(bm, new Rectangle(0, 0, w, h));
                Rectangle srcRect = new Rectangle(0, 0, w, h);
                Bitmap out2 = Common.CropImage(bm, srcRect);
                Common.PrintImage(Common.MergeTwoImages(newImg, out2));
            }
            else
            {
                Common.PrintImage(newImg);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the control panel, the print menu, the table p0, the explanation box and the
        /// panel p1 that holds both; setupControlsEN adds the cells and most table settings
        /// afterwards. The explanation box is read-only, does not wrap or detect links, and has
        /// shortcuts disabled. Sizes and positions set here are starting values that the sizing
        /// routines overwrite.
        /// </summary>
        private void InitializeComponent()
        {
            this.mdiControlPanel1 = new MDIControlPanel();
            this.p0 = new TableLayoutPanel();
            this.p1 = new Panel();
            this.settingContextMenuStrip = new ContextMenuStrip();
            this.toolStrip_PrintScreen = new ToolStripMenuItem();
            this.txtDisplayExplain = new HighPerformanceRichTextBox();
            this.p1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.mdiControlPanel1.ForeColor = Color.White;
            this.mdiControlPanel1.FrmSize = new Size(0, 0);
            this.mdiControlPanel1.Location = new Point(2, 1);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new Size(728, 20);
            this.mdiControlPanel1.TabIndex = 7;
            // 
            // settingContextMenuStrip
            // 
            this.settingContextMenuStrip.Name = "settingContextMenuStrip";
            this.settingContextMenuStrip.Size = new Size(61, 4);
            this.settingContextMenuStrip.Items.AddRange(new ToolStripItem[] { this.toolStrip_PrintScreen });
            // 
            // toolStrip_PrintScreen
            // 
            this.toolStrip_PrintScreen.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStrip_PrintScreen.ToolTipText = "Print";
            this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
            this.toolStrip_PrintScreen.Size = new Size(100, 22);
            this.toolStrip_PrintScreen.Click += new EventHandler(this.toolStrip_PrintScreen_Click);
            // 
            // p0
            // 
            this.p0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.p0.Location = new Point(0, 0);
            this.p0.Margin = new Padding(1);
            this.p0.Top = 0;
            this.p0.Left = 0;
            this.p0.Name = "p0";
            this.p0.Size = new Size(524, 342);
            this.p0.TabIndex = 34;
            // 
            // txtDisplayExplain
            // 
            this.txtDisplayExplain.Location = new Point(0, 0);
            this.txtDisplayExplain.Name = "txtDisplayExplain";
            this.txtDisplayExplain.Size = new Size(100, 13);
            this.txtDisplayExplain.Padding = new Padding(5);
            this.txtDisplayExplain.TabIndex = 0;
            this.txtDisplayExplain.ReadOnly = true;
            this.txtDisplayExplain.BackColor = Color.FromArgb(187, 187, 187);
            this.txtDisplayExplain.WordWrap = false;
            this.txtDisplayExplain.DetectUrls = false;
            this.txtDisplayExplain.ShortcutsEnabled = false;
            this.txtDisplayExplain.Text = "";
            // 
            // p1
            // 
            this.p1.Location = new Point(12, 21);
            this.p1.Margin = new Padding(1);
            this.p1.Controls.Add(this.txtDisplayExplain);
            this.p1.Controls.Add(this.p0);
            this.p1.Top = 25;
            this.p1.Left = 5;
            this.p1.Name = "p1";
            this.p1.Size = new Size(524, 342);
            this.p1.BackColor = Color.Transparent;
            this.p1.TabIndex = 34;
            // 
            // HRSFX025000
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(732, 512);
            this.Controls.Add(this.p1);
            this.Controls.Add(this.mdiControlPanel1);
            this.DeattachedLocation = new Point(15, 15);
            this.Name = "HRSFX025000";
            this.Text = "HRSFX025000";
            this.p1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
