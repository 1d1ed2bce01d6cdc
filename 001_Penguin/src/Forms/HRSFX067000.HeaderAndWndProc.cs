/*
 * Keeps the HRSFX067000 order form's header text, stop/trail controls, lot buttons and window
 * sizing in step with each other. The stop/trail radio handler switches which numeric box is shown
 * and then calls UpdateQuickOrderHeaderText, which rebuilds mdidlg.LabelTitle from the limit and
 * stop/trail controls and, once m_isShowComplete is set, logs the change. WndProc keeps the client
 * area at the constantWidth:constantHeight ratio while the user drags a border, and ignores
 * title-bar double-clicks. CreateParams adds two extended window styles.
 */
using PCCheckBox = Penguin.Controls.CustomCheckbox;
namespace Penguin.Forms
{
    using Penguin.AppCode;
    using Penguin.AppCode.Interface;
    using Penguin.Controls;
    using Penguin.Controls.Components;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class HRSFX067000 : OrderForm, IQuickOrder
    {
        /// <summary>
        /// Runs the full input validation each time it is read, with false as its argument; nothing
        /// is cached.
        /// </summary>
        public bool IsCheckValidation =>
            this.ValidateInputtedInfor(false);

        private void lotButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The clicked button's caption is its lot size. Text that does not parse, or a
                // value the control rejects, throws, and the empty catch leaves the current value
                // unchanged.
                this.lotNumberNUpDown.Value = decimal.Parse(((ResizablePCButton) sender).Text);
            }
            catch
            {
            }
        }

        private void stopLoss_TrailRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton) sender;
            if (button != null)
            {
                // Both plain stop-loss and bid/ask stop use the same stop-loss box, so either one
                // shows it.
                if (button.Name.Equals(this.stopLossRadButton.Name) || button.Name.Equals(this.radBidAskStop.Name))
                {
                    this.stoplossNumbericUpDown.Visible = true;
                }
                else if (button.Name.Equals(this.trailRadButton.Name))
                {
                    this.stoplossNumbericUpDown.Visible = false;
                }
                // Exactly one of the two numeric boxes is visible: the trail box only when
                // stop-loss is hidden.
                this.trailNumbericUpDown.Visible = !this.stoplossNumbericUpDown.Visible;
            }
            // The header is refreshed even when the cast sender is null.
            this.UpdateQuickOrderHeaderText(sender, e);
        }

        /// <summary>
        /// Matches the display text for the pair code against data in order. Returns the first
        /// matching index, or -1 when data is null or nothing matches.
        /// </summary>
        private int GetIndexOfCurrencyPairCombobox(string currency_pair_code)
        {
            string symbolText = Penguin.AppCode.Common.GetSymbolText(currency_pair_code);
            if (this.data != null)
            {
                for (int i = 0; i < this.data.Count; i++)
                {
                    if (this.data[i].Equals(symbolText))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        protected override void WndProc(ref Message m)
        {
            // 0x214 is WM_SIZING. LParam points to the drag rectangle in screen coordinates, and
            // WParam says which edge or corner is moving.
            if (m.Msg == 0x214)
            {
                RECT structure = (RECT) Marshal.PtrToStructure(m.LParam, typeof(RECT));
                // num and num2 are the client width and height, found by taking off the frame
                // (chrome) size.
                int num = (structure.Right - structure.Left) - this.chromeWidth;
                int num2 = (structure.Bottom - structure.Top) - this.chromeHeight;
                switch (((int) m.WParam))
                {
                    case 1:
                    case 2:
                        structure.Bottom = structure.Top + this.chromeHeight;
                        // A side edge is moving, so the height follows the width. With
                        // chromeHeight 39, constantWidth 300, constantHeight 200 and num 300,
                        // Bottom becomes Top + 39 + 200, then 1 less. Integer division truncates.
                        structure.Bottom += (int) ((this.constantHeight * num) / this.constantWidth);
                        structure.Bottom--;
                        break;

                    case 3:
                    case 6:
                        structure.Right = structure.Left + this.chromeWidth;
                        // The top or bottom edge is moving, so the width follows the height by
                        // growing to the right.
                        structure.Right += (int) ((this.constantWidth * num2) / this.constantHeight);
                        break;

                    case 4:
                    case 7:
                        structure.Left = structure.Right - this.chromeWidth;
                        // The top-left or bottom-left corner is moving, so the width follows the
                        // height by moving the left edge, which keeps the right edge fixed.
                        structure.Left -= (int) ((this.constantWidth * num2) / this.constantHeight);
                        break;

                    case 5:
                        // The top-right corner is moving, so the height follows the width by
                        // moving the top edge up from a fixed bottom.
                        structure.Top = structure.Bottom - this.chromeHeight;
                        structure.Top -= (int) ((this.constantHeight * num) / this.constantWidth);
                        break;

                    case 8:
                        structure.Bottom = structure.Top + this.chromeHeight;
                        structure.Bottom += (int) ((this.constantHeight * num) / this.constantWidth);
                        structure.Bottom--;
                        break;
                }
                // Writing the rectangle back is what makes Windows use the adjusted size.
                Marshal.StructureToPtr(structure, m.LParam, true);
            }
            else if (m.Msg == 0xa3)
            {
                // 0xA3 is WM_NCLBUTTONDBLCLK. Returning without calling the base class stops a
                // title-bar double-click from maximizing or restoring the form.
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x2000000 is WS_EX_COMPOSITED, which double-buffers painting of all child
                // windows.
                createParams.ExStyle |= 0x2000000;
                // 0x80000 is WS_EX_LAYERED.
                createParams.ExStyle |= 0x80000;
                return createParams;
            }
        }

        private void UpdateQuickOrderHeaderText(object sender, EventArgs e)
        {
            string str = "";
            // When neither limit nor stop/trail is checked, the header is just the localized
            // market-only label.
            if (!this.limitCheckBox.Checked && !this.stop_trailCheckBox.Checked)
            {
                str = this.rmForm67000.GetString("HRSFX067000_label_Only_Market", this._culInfo);
            }
            else
            {
                // The limit part shows its price in brackets when checked, and otherwise the
                // generic limit label.
                str += this.limitCheckBox.Checked ? string.Format("{0}[{1}]：", this.limitCheckBox.Text, this.limitNumbericUpDown.Value) : (this.rmForm67000.GetString("HRSFX067000_label_Limit_Order", this._culInfo) + "：");
                string stopText;
                if (this.stop_trailCheckBox.Checked)
                {
                    if (this.stopLossRadButton.Checked)
                    {
                        stopText = string.Format("{0}[{1}]", this.stopLossRadButton.Text, this.stoplossNumbericUpDown.Value);
                    }
                    else if (this.radBidAskStop.Checked)
                    {
                        stopText = string.Format("{0}[{1}]", this.radBidAskStop.Text, this.stoplossNumbericUpDown.Value);
                    }
                    else
                    {
                        // Trail amounts are formatted with a thousands separator and the control's
                        // own decimal-place format.
                        stopText = this.trailRadButton.Text + "：" + this.trailNumbericUpDown.Value.ToString("#,#." + this.trailNumbericUpDown.DecimalPlaceFormat.ToString());
                    }
                }
                else
                {
                    stopText = this.rmForm67000.GetString("HRSFX067000_label_Stop/Trail_Order", this._culInfo);
                }
                str += stopText;
            }
            this.mdidlg.LabelTitle = str;
            // Logging waits until m_isShowComplete is set, so control changes made while the form
            // is still loading are not logged.
            if (this.m_isShowComplete)
            {
                if (sender is PCCheckBox)
                {
                    // Only checking a box is logged. Unchecking it is not.
                    if (((PCCheckBox) sender).Checked)
                    {
                        this.ExportLogInformation(((PCCheckBox) sender).Name + "--- checkBox is set to \"true\"");
                    }
                }
                else if (sender is PCRadioButton)
                {
                    if (((PCRadioButton) sender).Checked)
                    {
                        this.ExportLogInformation(((PCRadioButton) sender).Name + "--- checkBox is set to \"true\"");
                    }
                }
                else if (sender is PCNumericUpDown)
                {
                    this.ExportLogInformation(((PCNumericUpDown) sender).Name + "--- numeric is set to value");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
