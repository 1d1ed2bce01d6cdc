/*
 * Provides a WinForms control for editing an upper and a lower amount limit, each in a text box
 * that regroups its digits with commas as the user types. ApplyLanguage stores the culture and
 * calls Init, which loads both limits from the shared settings instance and then applies theme
 * colors, fonts and localized label text. KeyPress filters keystrokes, and each box's TextChanged
 * handler reformats the text and remembers the last accepted value so that unparsable text can be
 * rolled back. GetValue hands both amounts back with the commas stripped.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using ThemesColor = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.ZALNETIX
{
    public class AllSettlementOrderSetting : ControlBase
    {
        /// <summary>
        /// Stays null until ApplyLanguage runs; ResourceManager.GetString with a null culture falls
        /// back to the current UI culture.
        /// </summary>
        private CultureInfo m_CulInfo;
        private ResourceManager rmOrderSetting;
        /// <summary>
        /// Records the last value passed to Tooltip.
        /// </summary>
        private bool m_IsEnableToolTip;
        /// <summary>
        /// Last accepted upper text without commas; the upper handler writes it back into the box
        /// when new text fails to parse.
        /// </summary>
        string textUpperWithoutcomma = "";
        string textUpperWithcomma = "";
        /// <summary>
        /// Lower-box counterparts of the remembered upper values, kept by
        /// txtLowerAmount_TextChanged.
        /// </summary>
        string textLowerWithcomma = "";
        string textLowerWithoutcomma = "";

        private IContainer components;
        private CustomGroupBox gbAllSettlementOrder;
        private TextBox txtUpperAmount;
        private TextBox txtLowerAmount;
        private Label lblAllPayment_Upper;
        private Label lblAllPayment_Lower;
        private Label lblAllPayment_UpperUnit;
        private Label lblAllPayment_LowerUnit;
        private ToolTip toolTipQuitOrderSetting;

        public AllSettlementOrderSetting()
        {
            InitializeComponent();
            // Label and group box captions are read from this resource set in SetControlsEN.
            rmOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
        }

        private void Init()
        {
            // Assigning Text below raises TextChanged, so the loaded limits are regrouped with
            // commas and seed the remembered values.
            Penguin.AppCode.Data.Setting.AllSettlementOrderSetting allsettleOrder = Penguin.AppCode.Data.Setting.AllSettlementOrderSetting.Instance();

            txtUpperAmount.Text = allsettleOrder.UpperLimit;
            txtLowerAmount.Text = allsettleOrder.LowerLimit;

            SetThemes();
            SetControlsEN();
        }

        /// <summary>
        /// Empty text is left alone and keeps the remembered values. A lone "-" is accepted as a
        /// partial entry. Anything else is parsed, regrouped and the caret repositioned.
        /// </summary>
        private void txtUpperAmount_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(((System.Windows.Forms.TextBox)sender).Text))
            {
                if (((System.Windows.Forms.TextBox)sender).Text != "-")
                {
                    // The limit is 13 characters, or 14 while the text contains a minus, so the
                    // sign does not take a digit's place.
                    if (((System.Windows.Forms.TextBox)sender).MaxLength == 13 && ((System.Windows.Forms.TextBox)sender).Text.Contains("-"))
                    {
                        ((System.Windows.Forms.TextBox)sender).MaxLength = 14;
                    }
                    else if (!((System.Windows.Forms.TextBox)sender).Text.Contains("-") && ((System.Windows.Forms.TextBox)sender).MaxLength != 13)
                    {
                        ((System.Windows.Forms.TextBox)sender).MaxLength = 13;
                    }
                    double amount;
                    // Commas are removed before parsing. A failure, such as a second minus or
                    // pasted letters, restores the last accepted comma-free text.
                    if (double.TryParse(((System.Windows.Forms.TextBox)sender).Text.Replace(",", ""), out amount))
                    {
                        double value = Convert.ToDouble(Penguin.AppCode.CommonUtility.RemoveCommas(((System.Windows.Forms.TextBox)sender).Text));
                        // Zero takes its own branch because the '#' pattern formats 0 as an empty
                        // string.
                        if (value != 0)
                        {
                            // Length and caret are captured before reformatting, since regrouping
                            // can add a comma in front of the caret.
                            int length = ((System.Windows.Forms.TextBox)sender).Text.Length;
                            int selectionStart = ((System.Windows.Forms.TextBox)sender).SelectionStart;
                            ((System.Windows.Forms.TextBox)sender).Text = value.ToString("###,###,###,###", CultureInfo.InvariantCulture);
                            textUpperWithoutcomma = Penguin.AppCode.CommonUtility.RemoveCommas(((System.Windows.Forms.TextBox)sender).Text);
                            textUpperWithcomma = ((System.Windows.Forms.TextBox)sender).Text;
                            // Example: typing 9 after "999" gives "9999" (length 4, caret 4). That
                            // formats to "9,999" (length 5), so the caret moves to 5 and stays
                            // after the new digit.
                            if (((System.Windows.Forms.TextBox)sender).Text.Length == length + 1)
                            {
                                ((System.Windows.Forms.TextBox)sender).SelectionStart = selectionStart + 1;
                            }
                            else
                            {
                                ((System.Windows.Forms.TextBox)sender).SelectionStart = selectionStart;
                            }
                        }
                        else
                        {
                            textUpperWithoutcomma = "0";
                            textUpperWithcomma = "0";
                            // Zero entries such as "00", "-0" or "0,0" collapse to a single "0",
                            // and the caret is placed at the end.
                            if (((System.Windows.Forms.TextBox)sender).Text.Length > 1)
                            {
                                ((System.Windows.Forms.TextBox)sender).Text = "0";
                            }
                            ((System.Windows.Forms.TextBox)sender).SelectionStart = ((System.Windows.Forms.TextBox)sender).Text.Length;
                        }
                    }
                    else
                    {
                        ((System.Windows.Forms.TextBox)sender).Text = textUpperWithoutcomma;
                    }
                }
                else
                {
                    // Falling back to "0" means a parse failure right after a bare minus restores
                    // "0".
                    textUpperWithoutcomma = "0";
                    textUpperWithcomma = "0";
                }
            }
        }

        /// <summary>
        /// Mirrors txtUpperAmount_TextChanged step for step, but keeps the lower-box remembered
        /// values.
        /// </summary>
        private void txtLowerAmount_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(((System.Windows.Forms.TextBox)sender).Text))
            {
                if (((System.Windows.Forms.TextBox)sender).Text != "-")
                {
                    if (((System.Windows.Forms.TextBox)sender).MaxLength == 13 && ((System.Windows.Forms.TextBox)sender).Text.Contains("-"))
                    {
                        ((System.Windows.Forms.TextBox)sender).MaxLength = 14;
                    }
                    else if (!((System.Windows.Forms.TextBox)sender).Text.Contains("-") && ((System.Windows.Forms.TextBox)sender).MaxLength != 13)
                    {
                        ((System.Windows.Forms.TextBox)sender).MaxLength = 13;
                    }
                    double amount;
                    // Failure restores textLowerWithoutcomma, the last accepted lower text.
                    if (double.TryParse(((System.Windows.Forms.TextBox)sender).Text.Replace(",", ""), out amount))
                    {
                        double value = Convert.ToDouble(Penguin.AppCode.CommonUtility.RemoveCommas(((System.Windows.Forms.TextBox)sender).Text));
                        if (value != 0)
                        {
                            int length = ((System.Windows.Forms.TextBox)sender).Text.Length;
                            int selectionStart = ((System.Windows.Forms.TextBox)sender).SelectionStart;
                            ((System.Windows.Forms.TextBox)sender).Text = value.ToString("###,###,###,###", CultureInfo.InvariantCulture);
                            textLowerWithoutcomma = Penguin.AppCode.CommonUtility.RemoveCommas(((System.Windows.Forms.TextBox)sender).Text);
                            textLowerWithcomma = ((System.Windows.Forms.TextBox)sender).Text;
                            if (((System.Windows.Forms.TextBox)sender).Text.Length == length + 1)
                            {
                                ((System.Windows.Forms.TextBox)sender).SelectionStart = selectionStart + 1;
                            }
                            else
                            {
                                ((System.Windows.Forms.TextBox)sender).SelectionStart = selectionStart;
                            }
                        }
                        else
                        {
                            textLowerWithcomma = "0";
                            textLowerWithoutcomma = "0";
                            if (((System.Windows.Forms.TextBox)sender).Text.Length > 1)
                            {
                                ((System.Windows.Forms.TextBox)sender).Text = "0";
                            }
                            ((System.Windows.Forms.TextBox)sender).SelectionStart = ((System.Windows.Forms.TextBox)sender).Text.Length;
                        }
                    }
                    else
                    {
                        ((System.Windows.Forms.TextBox)sender).Text = textLowerWithoutcomma;
                    }
                }
                else
                {
                    // A bare minus sets the lower remembered values to "0".
                    textLowerWithcomma = "0";
                    textLowerWithoutcomma = "0";
                }
            }
        }

        /// <summary>
        /// Reads colors and fonts from the current theme. The text boxes are not restyled here.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = ThemesColor.GetColor().DefaultColor;

            this.gbAllSettlementOrder.BorderColor = ThemesColor.GetColor().GroupBoxBorderColor;
            this.gbAllSettlementOrder.TextColor = ThemesColor.GetColor().ControlFontColor;
            this.lblAllPayment_Upper.ForeColor = ThemesColor.GetColor().ControlFontColor;
            this.lblAllPayment_Lower.ForeColor = ThemesColor.GetColor().ControlFontColor;
            this.lblAllPayment_UpperUnit.ForeColor = ThemesColor.GetColor().ControlFontColor;
            this.lblAllPayment_LowerUnit.ForeColor = ThemesColor.GetColor().ControlFontColor;
            this.Font = ThemesColor.GetColor().NormalFont;
            this.lblAllPayment_Upper.Font = ThemesColor.GetColor().NormalFont;
            this.lblAllPayment_Lower.Font = ThemesColor.GetColor().NormalFont;
            this.lblAllPayment_UpperUnit.Font = ThemesColor.GetColor().NormalFont;
            this.lblAllPayment_LowerUnit.Font = ThemesColor.GetColor().NormalFont;
        }

        /// <summary>
        /// Both unit labels share the "strGB_Amount" resource key. Lookups use m_CulInfo as set by
        /// ApplyLanguage.
        /// </summary>
        private void SetControlsEN()
        {
            this.gbAllSettlementOrder.Text = rmOrderSetting.GetString("strGB", m_CulInfo);
            this.lblAllPayment_Upper.Text = rmOrderSetting.GetString("strGB_Upper", m_CulInfo);
            this.lblAllPayment_Lower.Text = rmOrderSetting.GetString("strGB_Lower", m_CulInfo);
            this.lblAllPayment_UpperUnit.Text = rmOrderSetting.GetString("strGB_Amount", m_CulInfo);
            this.lblAllPayment_LowerUnit.Text = rmOrderSetting.GetString("strGB_Amount", m_CulInfo);
        }

        /// <summary>
        /// Sets whether the control's tooltip component is active.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            m_IsEnableToolTip = enable;
            if (enable)
            {
                this.toolTipQuitOrderSetting.Active = true;
            }
            else
            {
                this.toolTipQuitOrderSetting.Active = false;
            }
        }

        /// <summary>
        /// Lets only digits, backspace (char 8) and '-' through. Commas, periods and all other
        /// characters are swallowed, so commas only appear through reformatting. A '-' may be typed
        /// at any position; a misplaced one is caught by the parse in TextChanged.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '0') && (e.KeyChar <= '9')))
            {
                if ((e.KeyChar != 8) && (e.KeyChar != '-'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The group box is kept 2 pixels narrower than the control.
        /// </summary>
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;

            this.gbAllSettlementOrder.Width = this.Width - 2;
        }

        /// <summary>
        /// The culture must be stored before Init so that SetControlsEN reads it. Init also reloads
        /// both limits from settings, which replaces any unsaved edits in the boxes.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.m_CulInfo = info;

            this.Init();
        }

        /// <summary>
        /// Returns the box text with commas removed, without parsing. The result can be empty or a
        /// lone "-".
        /// </summary>
        public void GetValue(out string upperValue, out string lowerValue)
        {
            upperValue = txtUpperAmount.Text.Replace(",", "");
            lowerValue = txtLowerAmount.Text.Replace(",", "");
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Region

        /// <summary>
        /// Both boxes start with a 13-character limit, share the KeyPress filter and each has its
        /// own TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            gbAllSettlementOrder = new CustomGroupBox();
            txtUpperAmount = new TextBox();
            txtLowerAmount = new TextBox();
            lblAllPayment_Upper = new Label();
            lblAllPayment_Lower = new Label();
            lblAllPayment_UpperUnit = new Label();
            lblAllPayment_LowerUnit = new Label();
            toolTipQuitOrderSetting = new ToolTip(components);
            gbAllSettlementOrder.SuspendLayout();
            SuspendLayout();
            // 
            // gbAllSettlementOrder
            // 
            gbAllSettlementOrder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbAllSettlementOrder.BorderColor = Color.Black;
            gbAllSettlementOrder.BorderSize = 1;
            gbAllSettlementOrder.Controls.Add(txtUpperAmount);
            gbAllSettlementOrder.Controls.Add(txtLowerAmount);
            gbAllSettlementOrder.Controls.Add(lblAllPayment_Upper);
            gbAllSettlementOrder.Controls.Add(lblAllPayment_Lower);
            gbAllSettlementOrder.Controls.Add(lblAllPayment_UpperUnit);
            gbAllSettlementOrder.Controls.Add(lblAllPayment_LowerUnit);
            gbAllSettlementOrder.ForeColor = Color.White;
            gbAllSettlementOrder.Location = new Point(0, 0);
            gbAllSettlementOrder.Name = "gbAllSettlementOrder";
            gbAllSettlementOrder.Size = new Size(322, 69);
            gbAllSettlementOrder.TabIndex = 3;
            gbAllSettlementOrder.TabStop = false;
            gbAllSettlementOrder.Text = "All Settlement";
            gbAllSettlementOrder.TextColor = Color.Black;
            // 
            // txtUpperAmount
            // 
            txtUpperAmount.Location = new Point(183, 14);
            txtUpperAmount.MaxLength = 13;
            txtUpperAmount.Name = "txtUpperAmount";
            txtUpperAmount.Size = new Size(83, 19);
            txtUpperAmount.TabIndex = 4;
            txtUpperAmount.TextAlign = HorizontalAlignment.Right;
            txtUpperAmount.TextChanged += txtUpperAmount_TextChanged;
            txtUpperAmount.KeyPress += txtAmount_KeyPress;
            // 
            // txtLowerAmount
            // 
            txtLowerAmount.Location = new Point(183, 41);
            txtLowerAmount.MaxLength = 13;
            txtLowerAmount.Name = "txtLowerAmount";
            txtLowerAmount.Size = new Size(83, 19);
            txtLowerAmount.TabIndex = 6;
            txtLowerAmount.TextAlign = HorizontalAlignment.Right;
            txtLowerAmount.TextChanged += txtLowerAmount_TextChanged;
            txtLowerAmount.KeyPress += txtAmount_KeyPress;
            // 
            // lblAllPayment_Upper
            // 
            lblAllPayment_Upper.AutoSize = true;
            lblAllPayment_Upper.ForeColor = Color.Black;
            lblAllPayment_Upper.Location = new Point(23, 20);
            lblAllPayment_Upper.Name = "lblAllPayment_Upper";
            lblAllPayment_Upper.Size = new Size(61, 13);
            lblAllPayment_Upper.TabIndex = 12;
            lblAllPayment_Upper.Text = "Upper Limit";
            // 
            // lblAllPayment_Lower
            // 
            lblAllPayment_Lower.AutoSize = true;
            lblAllPayment_Lower.ForeColor = Color.Black;
            lblAllPayment_Lower.Location = new Point(23, 44);
            lblAllPayment_Lower.Name = "lblAllPayment_Lower";
            lblAllPayment_Lower.Size = new Size(65, 13);
            lblAllPayment_Lower.TabIndex = 11;
            lblAllPayment_Lower.Text = "Lower Limit";
            // 
            // lblAllPayment_UpperUnit
            // 
            lblAllPayment_UpperUnit.AutoSize = true;
            lblAllPayment_UpperUnit.ForeColor = Color.Black;
            lblAllPayment_UpperUnit.Location = new Point(270, 20);
            lblAllPayment_UpperUnit.Name = "lblAllPayment_UpperUnit";
            lblAllPayment_UpperUnit.Size = new Size(61, 13);
            lblAllPayment_UpperUnit.TabIndex = 12;
            lblAllPayment_UpperUnit.Text = "Amount";
            // 
            // lblAllPayment_LowerUnit
            // 
            lblAllPayment_LowerUnit.AutoSize = true;
            lblAllPayment_LowerUnit.ForeColor = Color.Black;
            lblAllPayment_LowerUnit.Location = new Point(270, 44);
            lblAllPayment_LowerUnit.Name = "lblAllPayment_LowerUnit";
            lblAllPayment_LowerUnit.Size = new Size(65, 13);
            lblAllPayment_LowerUnit.TabIndex = 11;
            lblAllPayment_LowerUnit.Text = "Amount";
            // 
            // AllSettlementOrderSetting
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(gbAllSettlementOrder);
            Name = "AllSettlementOrderSetting";
            Size = new Size(336, 72);
            gbAllSettlementOrder.ResumeLayout(false);
            gbAllSettlementOrder.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
