using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;

namespace Penguin.Controls.HRSFX067000
{
    public partial class StreamingResizable
    {
        /// <summary>
        /// Only designer components are released here. The timer and the rate subscription are
        /// released in the Disposed handler in the other file.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var info2 = new Penguin.Controls.CtrlCurrency.TagInfo();
            var info3 = new Penguin.Controls.CtrlCurrency.TagInfo();
            this.currencyCtrlBuy = new Penguin.Controls.HRSFX067000.CtrlCurrencyResizable();
            this.currencyCtrlSell = new Penguin.Controls.HRSFX067000.CtrlCurrencyResizable();
            this.spreadPanel = new System.Windows.Forms.Panel();
            this.tlMainContainer = new System.Windows.Forms.TableLayoutPanel();
            this.tlMainContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // currencyCtrlBuy
            // 
            this.currencyCtrlBuy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.currencyCtrlBuy.BackGroundColor = System.Drawing.Color.Empty;
            this.currencyCtrlBuy.CalcTime = null;
            this.currencyCtrlBuy.IsDraw = false;
            this.currencyCtrlBuy.LblCurrencyName = "BUY";
            this.currencyCtrlBuy.LblValueCurrency1 = "183";
            this.currencyCtrlBuy.LblValueCurrency2 = "71";
            this.currencyCtrlBuy.LblValueCurrency3 = "-";
            this.currencyCtrlBuy.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.currencyCtrlBuy.Location = new System.Drawing.Point( 155, 3 );
            this.currencyCtrlBuy.MinimumSize = new System.Drawing.Size(96, 55);
            this.currencyCtrlBuy.Name = "currencyCtrlBuy";
            this.currencyCtrlBuy.PreventUpdate = false;
            this.currencyCtrlBuy.SequenceNumber = null;
            this.currencyCtrlBuy.Size = new System.Drawing.Size(97, 57);
            this.currencyCtrlBuy.TabIndex = 6;
            this.currencyCtrlBuy.TabStop = false;
            info2.CalcTime = null;
            info2.Price = "118.383";
            info2.SeqNumber = null;
            this.currencyCtrlBuy.Tag = info2;
            this.currencyCtrlBuy.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.currencyCtrlBuy.Click += currencyCtrlBuy_Click;
            // 
            // currencyCtrlSell
            // 
            this.currencyCtrlSell.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.currencyCtrlSell.BackGroundColor = System.Drawing.Color.Empty;
            this.currencyCtrlSell.CalcTime = null;
            this.currencyCtrlSell.IsDraw = false;
            this.currencyCtrlSell.LblCurrencyName = "SELL";
            this.currencyCtrlSell.LblValueCurrency1 = "183";
            this.currencyCtrlSell.LblValueCurrency2 = "67";
            this.currencyCtrlSell.LblValueCurrency3 = "7";
            this.currencyCtrlSell.Location = new System.Drawing.Point(0, 3);
            this.currencyCtrlSell.MinimumSize = new System.Drawing.Size(96, 55);
            this.currencyCtrlSell.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.currencyCtrlSell.Name = "currencyCtrlSell";
            this.currencyCtrlSell.PreventUpdate = false;
            this.currencyCtrlSell.SequenceNumber = null;
            this.currencyCtrlSell.Size = new System.Drawing.Size(97, 57);
            this.currencyCtrlSell.TabIndex = 5;
            this.currencyCtrlSell.TabStop = false;
            info3.CalcTime = null;
            info3.Price = "118.367";
            info3.SeqNumber = null;
            this.currencyCtrlSell.Tag = info3;
            this.currencyCtrlSell.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.currencyCtrlSell.Click += currencyCtrlSell_Click;
            // 
            // spreadPanel
            // 
            this.spreadPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.spreadPanel.Location = new System.Drawing.Point(106, 3);
            this.spreadPanel.MinimumSize = new System.Drawing.Size(25, 55);
            this.spreadPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.spreadPanel.Name = "spreadPanel";
            this.spreadPanel.Size = new System.Drawing.Size(25, 57);
            this.spreadPanel.TabIndex = 7;
            // 
            // tlMainContainer
            // 
            this.tlMainContainer.ColumnCount = 3;
            this.tlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMainContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40.12248f));
            this.tlMainContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.44263f));
            this.tlMainContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40.13489f));
            this.tlMainContainer.Controls.Add(this.currencyCtrlSell, 0, 0);
            this.tlMainContainer.Controls.Add(this.spreadPanel, 1, 0);
            this.tlMainContainer.Controls.Add(this.currencyCtrlBuy, 2, 0);
            this.tlMainContainer.Location = new System.Drawing.Point(4, 4);
            this.tlMainContainer.Name = "maintablelayoutPanel";
            this.tlMainContainer.RowCount = 1;
            this.tlMainContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlMainContainer.Size = new System.Drawing.Size(258, 63);
            this.tlMainContainer.TabIndex = 8;
            // 
            // StreamingResizable
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.tlMainContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(223, 58);
            this.Name = "StreamingSO";
            this.Size = new System.Drawing.Size(225, 70);
            this.tlMainContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private CtrlCurrencyResizable currencyCtrlBuy;
        private CtrlCurrencyResizable currencyCtrlSell;
        private System.Windows.Forms.Panel spreadPanel;
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlMainContainer;
    }

}
