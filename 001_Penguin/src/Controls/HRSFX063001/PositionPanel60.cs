/*
 * Shows one trading position as a header table over a single value row, each with seven
 * fixed-width columns. Each public property stores its value in a backing field and writes display
 * text or an image into the matching row cell. The constructor sets CurrencyPair before
 * DealingPrice because the price is formatted with whatever pair is stored at that moment. The
 * appraisal setter also picks a text colour from the value's sign, and IsShowExpectedProfitLoss
 * can drop the last column from both tables.
 */
namespace Penguin.Controls.HRSFX063001
{
    public partial class PositionPanel60 : ControlBase
    {

        #region StaticData

        /// <summary>
        /// 予想損益列番号
        /// </summary>
        private const int EXPECTED_PROFIT_AND_LOSS = 6;

        #endregion StaticData



        #region Methods

        /// <summary>
        /// 予想損益の表示をするかどうか設定するプロパティをセットする
        /// </summary>
        public bool IsShowExpectedProfitLoss
        {
            set
            {
                // Only a false value acts, and only while a seventh column still exists, so a
                // second false does nothing; true leaves the layout as it is.
                if (!value && this.tblPanelHeader.ColumnStyles.Count > EXPECTED_PROFIT_AND_LOSS)
                {
                    // ヘッダー側
                    this.tblPanelHeader.ColumnStyles.RemoveAt(6);
                    // Controls.RemoveAt counts by the order controls were added in
                    // InitializeComponent, not by column. Index 6 is the appraisal label in both
                    // tables only because it was added last, so reordering those Add calls would
                    // remove a different label.
                    this.tblPanelHeader.Controls.RemoveAt(6);
                    // Row側
                    this.tblPanelRow.ColumnStyles.RemoveAt(6);
                    this.tblPanelRow.Controls.RemoveAt(6);

                    this.tblPanelHeader.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
                    this.tblPanelRow.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);

                    this.lblDealingPrice.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
                    // The dealing-price header is now the last column, so it gets the 1-pixel
                    // right margin the removed appraisal header had.
                    this.lblHeaderDealingPrice.Margin = new System.Windows.Forms.Padding(2, 3, 1, 3);
                }
            }
        }

        #endregion Methods



        #region  Properities

        /// <summary>
        /// 建玉番号の設定取得する
        /// </summary>
        public string PositionNumber
        {
            get { return this.m_PositionNumber; }
            set
            {
                this.m_PositionNumber = value;
                this.lblPositionNumber.Text = this.m_PositionNumber;
            }
        }

        /// <summary>
        /// 通貨ペアの設定取得する
        /// </summary>
        public string CurrencyPair
        {
            get { return this.m_CurrencyPair; }
            set
            {
                // Changing the pair does not reformat the dealing price already shown; set
                // DealingPrice again afterwards to get the new pair's rate format.
                this.m_CurrencyPair = value;
                this.lblCurrencyPair.Text = this.m_CurrencyPair;
            }
        }

        /// <summary>
        /// 売買区分の設定取得する
        /// </summary>
        public int SellBuyType
        {
            get { return this.m_SellBuyType; }
            set
            {
                this.m_SellBuyType = value;
                // Value 2 picks the sell image; any other value, including the 0 passed by the
                // parameterless constructor, picks the buy image.
                this.picBoxSellBuy.Image = this.m_SellBuyType == 2
                                ? Penguin.AppCode.Data.Setting.ColorSetting.getSellImageDefault()
                                : Penguin.AppCode.Data.Setting.ColorSetting.getBuyImageDefault();
            }
        }

        /// <summary>
        /// 残数量の設定取得する
        /// </summary>
        public decimal RemainingLotNumber
        {
            get { return this.m_RemainingLotNumber; }
            set
            {
                this.m_RemainingLotNumber = value;
                // decimal.ToString follows the current culture and adds no digit grouping, so
                // 1000000 shows as 1000000.
                this.lblRemainingLotNumber.Text = this.m_RemainingLotNumber.ToString();
            }
        }

        /// <summary>
        /// 決済数量の設定取得する
        /// </summary>
        public decimal ClosingLotNumber
        {
            get { return this.m_ClosingLotNumber; }
            set
            {
                this.m_ClosingLotNumber = value;
                this.lblClosedLotNumber.Text = this.m_ClosingLotNumber.ToString();
            }
        }

        /// <summary>
        ///  建値の設定取得する
        /// </summary>
        public decimal DealingPrice
        {
            get { return this.m_DealingPrice; }
            set
            {
                this.m_DealingPrice = value;
                // With no pair, as with the parameterless constructor's empty string, the raw
                // decimal text is shown instead of a pair-specific rate format.
                if (!string.IsNullOrEmpty(this.m_CurrencyPair))
                {
                    this.lblDealingPrice.Text = Penguin.AppCode.FormatHelper.FormatRate(this.m_DealingPrice.ToString(), this.m_CurrencyPair);
                }
                else
                {
                    this.lblDealingPrice.Text = this.m_DealingPrice.ToString();
                }
            }
        }

        /// <summary>
        /// 評価損益の設定取得する
        /// </summary>
        public string AppraisalProfitLoss
        {
            set
            {
                // An unparsable, empty or null value lands in the empty catch and keeps the
                // previous colour. If FormatAmount itself throws, the previous text is kept too.
                try
                {
                    this.lblAppraisalProfitLoss.Text = Penguin.AppCode.FormatHelper.FormatAmount(value);
                    // The sign is read from the raw string, not the formatted text; for example
                    // "-1500" parses to -1500 and gets the minus colour, and "0" gets the zero
                    // colour.
                    var val = double.Parse(value.ToString());
                    if (val > 0)
                    {
                        this.lblAppraisalProfitLoss.ForeColor = this.plusValueTextColor;
                    }
                    else if (val == 0)
                    {
                        this.lblAppraisalProfitLoss.ForeColor = this.zeroValueTextColor;
                    }
                    else
                    {
                        this.lblAppraisalProfitLoss.ForeColor = this.minusValueTextColor;
                    }
                }
                catch
                {

                }
            }
        }
        #endregion Properties

        #region フィールド
        /// <summary>
        /// 建玉番号
        /// </summary>
        private string m_PositionNumber;
        /// <summary>
        /// 通貨ペア
        /// </summary>
        private string m_CurrencyPair;
        /// <summary>
        /// 売買区分
        /// </summary>
        private int m_SellBuyType;

        /// <summary>
        /// 残数量
        /// </summary>
        private decimal m_RemainingLotNumber;
        /// <summary>
        /// 建値
        /// </summary>
        private decimal m_DealingPrice;
        /// <summary>
        /// 決済数量
        /// </summary>
        private decimal m_ClosingLotNumber;
        /// <summary>
        /// 評価損益の色
        /// </summary>
        private System.Drawing.Color minusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
        /// <summary>
        /// These theme colours are read once, when the instance is built and in every usage mode,
        /// so a later theme change does not reach an existing panel.
        /// </summary>
        private System.Drawing.Color zeroValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
        private System.Drawing.Color plusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
        #endregion


        #region フィールド (色)

        /// <summary>
        /// 通貨ペアの色
        /// </summary>
        private System.Drawing.Color currencyPairsTextColor;
        /// <summary>
        /// 値の色
        /// </summary>
        private System.Drawing.Color commonTextColor;

        #endregion

        #region placeholders
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These are assigned only inside InitializeComponent and are null before it runs, which is
        /// why InitColorSetting, called first, touches none of them.
        /// </summary>
        private System.Windows.Forms.Label lblDealingPrice;
        private System.Windows.Forms.TableLayoutPanel tblPanelRow;
        private System.Windows.Forms.Label lblRemainingLotNumber;
        private System.Windows.Forms.Label lblCurrencyPair;
        private System.Windows.Forms.Label lblPositionNumber;
        /// <summary>
        /// Its ColumnStyles.Count also marks the last column when the value row paints its borders,
        /// so both tables need the same column count.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblPanelHeader;

        #region　ラベル群
        private System.Windows.Forms.Label lblHeaderDealingPrice;
        private System.Windows.Forms.Label lblHeaderClosingLot;
        private System.Windows.Forms.Label lblHeaderRemainingLot;
        private System.Windows.Forms.Label lblHeaderSellBuy;
        private System.Windows.Forms.Label lblHeaderCurrencyPair;
        private System.Windows.Forms.Label lblHeaderPositonNumber;
        #endregion

        private System.Windows.Forms.PictureBox picBoxSellBuy;
        private System.Windows.Forms.Label lblClosedLotNumber;
        private System.Windows.Forms.Label lblAppraisalProfitLoss;
        private System.Windows.Forms.Label lblHeaderAppraisalProfitLoss;
        #endregion
    }
}
