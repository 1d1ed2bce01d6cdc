/*
 * A WinForms user control that shows the confirmation view for changing an IF-OCO order. The IF
 * leg is drawn by an embedded common confirmation control, and the two OCO legs appear side by
 * side as panels of labels plus a sell/buy picture. The constructors build the designer layout and
 * apply theme colours and fonts, but data is filled only when the Load event runs Init and then
 * SetDataForControls. That method reads the parent form's ChangeOrderParas list, picks the IF,
 * OCO1 and OCO2 entries by order method, keeps them in fields and fills each area. ApplyLanguage
 * sets label texts from the Order resources and passes the culture on to the embedded control,
 * which exists only once data has been loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using Penguin.Controls.CustomControl;
using Penguin.Dialogs;
using Penguin.AppCode.Data;
using Penguin.AppCode;
using Penguin.Languages;
using Penguin.AppCode.Data.Setting;
using GUIFontSetting = Penguin.AppCode.ThemeManager;
using ThemesColor = Penguin.AppCode.ThemeManager;
/// <summary>
///******************************************************   
/// HRSFX061001   
/// クラス01	: CtrConfirmChangeOrderIFOCO.cs   
/// 機能概要	: 注文訂正確認本体IFOCOCO部分を行うクラス   
///******************************************************   
/// </summary>   
namespace Penguin.Controls.HRSFX061001
{
    /// <summary>
    /// Derives from ControlBase, whose ApplyLanguage is overridden below and called first there.
    /// </summary>
    public class CtrConfirmChangeOrderIFOCO
        : ControlBase
    {
        /// <summary>
        /// Execution conditions of the OCO legs as this confirmation names them: LMT limit,
        /// STOP stop, STLMT bid/ask stop (its text depends on the side), TRAIL trail.
        /// </summary>
        private static class OrderType
        {
            /// <summary>
            /// Each constant is the matching Common.OrderType value cast to int, so it can be
            /// compared with an OrderParas executionCondition and used with the Common.dicOrderType
            /// lookup.
            /// </summary>
            public const int LMT = (int)Common.OrderType.Limit;
            public const int STOP = (int)Common.OrderType.Stop;
            /// <summary>
            /// STLMT is the one condition whose display text is not taken from Common.dicOrderType;
            /// SetDataForOCO1 and SetDataForOCO2 read it from resources by side instead.
            /// </summary>
            public const int STLMT = (int)Common.OrderType.BIDASKStoploss;
            /// <summary>
            /// Checked only for the OCO2 leg, whose rate row can switch to a trail value.
            /// </summary>
            public const int TRAIL = (int)Common.OrderType.Trail;
        }

        #region フィールド
        /// <summary> 親フォームインスタンス </summary>
        Dialogs.HRSFX061001 _parentForm = null;

        /// <summary>注文訂正確認用共通コントロール</summary>
        private CtrlConfirmChangeOrderCommon m_CtrlCommon = null;
        /// <summary> IF注文パラメータ </summary>
        private OrderParas m_IfParas;
        /// <summary> OCO1注文パラメータ </summary>
        private OrderParas m_OCO1Paras;
        /// <summary> OCO2注文パラメータ </summary>
        private OrderParas m_OCO2Paras;
        #endregion

        #region プロパティ
        /// <summary>注文訂正確認用共通コントロールプロパティ</summary>
        public CtrlConfirmChangeOrderCommon ControlCommon
        {
            // Stays null until Load has run SetDataForControls and found an IF entry, so callers
            // must check for null before using it.
            get { return m_CtrlCommon; }
        }
        #endregion
        #region コンストラクタ
        #region CtrConfirmChangeOrderIFOCO(Dialogs.HRSFX061001 parentForm)
        /// <summary>
        /// CtrConfirmChangeOrderIFOCOコンストラクタ
        /// </summary>
        public CtrConfirmChangeOrderIFOCO(Dialogs.HRSFX061001 parentForm)
        {
            // The parent form must be stored before Load, because SetDataForControls reads
            // ChangeOrderParas and Culture through it.
            _parentForm = parentForm;
            InitializeComponent();

            // Runs after InitializeComponent because it sets colours, fonts and widths on the
            // designer-created labels and panels.
            SetThemes();
        }
        #endregion
        #region public CtrConfirmChangeOrderIFOCO(Order.OrderParas orderParas)
        /// <summary>
        /// CtrConfirmChangeOrderIFOCOコンストラクタ(注文新規版)
        /// </summary>
        /// <param name="orderParas">注文発注時パラメータ</param>
        public CtrConfirmChangeOrderIFOCO(OrderParas orderParas, Dialogs.HRSFX061001 parentForm)
        {
            // Built the same way as the other constructor; the displayed data still comes from the
            // parent form when Load fires.
            _parentForm = parentForm;
            InitializeComponent();

            SetThemes();
        }
        #endregion
        #endregion

        #region メソッド
        #region private void Init()
        /// <summary>
        /// 注文採用パネルを表示する為の処理
        /// </summary>
        private void Init()
        {
            // Set before SetDataForControls adds the common control, so this panel resizes to fit
            // that control instead of keeping its designer size of 240x50, and the auto-sized flow
            // panels around it follow.
            panelIfContainer.AutoSize = true;
            panelIfContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Runs only from the Load handler, so the parent form's order list is read when the
            // control is first loaded, not when it is constructed.
            SetDataForControls();
        }
        #endregion

        #region private void SetDataFormControls()
        /// <summary>
        /// 引数として受ける文字列パラメータを代入
        /// </summary>
        private void SetDataForControls()
        {
            // With no list, or an empty one, nothing is filled: every label keeps its designer
            // placeholder text and m_CtrlCommon stays null.
            if (_parentForm.ChangeOrderParas == null || (_parentForm.ChangeOrderParas.ListOrderParas == null) || (_parentForm.ChangeOrderParas.ListOrderParas.Count == 0))
            {
                return;
            }

            // FindIndex returns the first entry whose orderMethod is IF, or -1 if there is none;
            // later entries with the same method are ignored.
            int pos = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == OrderMethod.IF);
            if (pos == -1)
            {
                return;
            }
            m_IfParas = _parentForm.ChangeOrderParas.ListOrderParas[pos];
            // The common control receives the IF_OCO method and the IF leg's parameters and
            // renders the IF area by itself; adding it to panelIfContainer makes the auto-sized
            // panel grow to fit it.
            m_CtrlCommon = new CtrlConfirmChangeOrderCommon((int)Common.OrderMethod.IF_OCO, m_IfParas);
            this.panelIfContainer.Controls.Add(m_CtrlCommon);

            //OCO1&OCO2表示の場合のみ
            pos = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == OrderMethod.OCO1);
            // The OCO legs are filled in order: if there is no OCO1 entry, the method returns
            // before searching for OCO2, so both OCO panels keep their placeholders.
            if (pos == -1)
            {
                return;
            }
            // SetDataForOCO1 reads this field, so the field must be assigned before the call; the
            // same holds for OCO2 below.
            m_OCO1Paras = _parentForm.ChangeOrderParas.ListOrderParas[pos];
            SetDataForOCO1();

            pos = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == OrderMethod.OCO2);
            if (pos == -1)
            {
                return;
            }

            m_OCO2Paras = _parentForm.ChangeOrderParas.ListOrderParas[pos];
            SetDataForOCO2();

        }
        #endregion

        #region private void SetDataForOCO1()
        /// <summary>
        /// OCO1エリアへ入力パラメータセット処理
        /// </summary>
        private void SetDataForOCO1()
        {
            /////////////////////////////////////////////////////////
            // 注文取引区分セット
            // 　引数で受けた値によって表記を変更する
            oco1SellBuyPicture.Image = m_OCO1Paras.sellBuyType == Common.SELL ?
                                                  ColorSetting.getSellImageDefault() : ColorSetting.getBuyImageDefault();
            /////////////////////////////////////////////////////////
            /////////////////////////////////////////////////////////
            // 約定条件セット
            string disporderExeCondition = string.Empty;
            // An execution condition missing from Common.dicOrderType leaves the label empty. For
            // STLMT the text depends on the side: for example STLMT with sellBuyType SELL shows
            // STR_OrderExeConditionAskSet in the parent form's culture, and any other side shows
            // STR_OrderExeConditionBidSet.
            if (Common.dicOrderType.ContainsKey(m_OCO1Paras.executionCondition))
            {
                if (m_OCO1Paras.executionCondition != OrderType.STLMT)
                {
                    disporderExeCondition = Common.dicOrderType[m_OCO1Paras.executionCondition];
                }
                else
                {
                    // The resource set is looked up through the Order type, the same source
                    // ApplyLanguage uses for the titles.
                    ResourceManager rm = new ResourceManager(typeof(Order));
                    if (m_OCO1Paras.sellBuyType == Common.SELL)
                    {
                        disporderExeCondition = rm.GetString("STR_OrderExeConditionAskSet", this._parentForm.Culture);
                    }
                    else
                    {
                        disporderExeCondition = rm.GetString("STR_OrderExeConditionBidSet", this._parentForm.Culture);
                    }
                }
            }
            lblOCO1DispExeCondition.Text = disporderExeCondition;
            /////////////////////////////////////////////////////////
            //set rate or pip Spread
            if (string.IsNullOrEmpty(m_OCO1Paras.pipSpread))
            {
                //set rate
                this.lblOCO1DispRate.Text = m_OCO1Paras.specifiedRate;
            }
            else
            {
                //set pip spread
                this.lblOCO1DispRate.Text = m_OCO1Paras.pipSpread;
            }
            // This block decides the final rate row and overwrites the text set just above. A
            // non-empty specifiedRate always wins and shows the rate title. For example,
            // specifiedRate "" with pipSpread "5" hides the rate title, shows the pip title and
            // displays "5".
            if (!string.IsNullOrEmpty(m_OCO1Paras.specifiedRate))
            {
                this.lblPipTitleOco1.Visible = false;
                this.lblOCO1RateTitle.Visible = true;
                this.lblOCO1DispRate.Text = m_OCO1Paras.specifiedRate;
            }
            else
            {
                this.lblPipTitleOco1.Visible = true;
                this.lblOCO1RateTitle.Visible = false;
                this.lblOCO1DispRate.Text = m_OCO1Paras.pipSpread;
            }
            ///////////////////////////////
            // 有効期限
            lblOCO1DispExpiration.Text = Common.dicExpiration[3];
            // 有効期限
            ///////////////////////////////
        }
        #endregion

        #region private void SetDataForOCO2()
        /// <summary>
        /// OCO2エリアへ入力パラメータセット処理
        /// </summary>
        private void SetDataForOCO2()
        {
            /////////////////////////////////////////////////////////
            // 注文取引区分セット
            // 　引数で受けた値によって表記を変更する
            oco2SellBuyPicture.Image = m_OCO2Paras.sellBuyType == Common.SELL ?
                                                              ColorSetting.getSellImageDefault() : ColorSetting.getBuyImageDefault();
            ///////////////////////////////
            // 約定条件セット
            string disporderExeCondition = string.Empty;
            // Same lookup as in SetDataForOCO1: an unknown condition gives an empty label, and
            // STLMT picks the Ask text for SELL and the Bid text otherwise.
            if (Common.dicOrderType.ContainsKey(m_OCO2Paras.executionCondition))
            {
                if (m_OCO2Paras.executionCondition != OrderType.STLMT)
                {
                    disporderExeCondition = Common.dicOrderType[m_OCO2Paras.executionCondition];
                }
                else
                {
                    ResourceManager rm = new ResourceManager(typeof(Order));
                    if (m_OCO2Paras.sellBuyType == Common.SELL)
                    {
                        disporderExeCondition = rm.GetString("STR_OrderExeConditionAskSet", this._parentForm.Culture);
                    }
                    else
                    {
                        disporderExeCondition = rm.GetString("STR_OrderExeConditionBidSet", this._parentForm.Culture);
                    }
                }
            }
            lblOCO2DispExeCondition.Text = disporderExeCondition;
            // 約定条件セット
            ///////////////////////////////
            //set rate or trail
            if ((m_OCO2Paras.executionCondition == OrderType.LMT) || (m_OCO2Paras.executionCondition == OrderType.STOP) || (m_OCO2Paras.executionCondition == OrderType.STLMT))
            {
                lblOCO2RateTitle.Visible = true;
                lblOCO2TrailTitle.Visible = false;

                lblOCO2DispRateOrTrail.Text = m_OCO2Paras.specifiedRate;
                if (!String.IsNullOrEmpty(m_OCO2Paras.specifiedRate))
                {
                    lblOCO2RateTitle.Visible = true;
                    lblOCO2TrailTitle.Visible = false;
                    lblPipTitleOco2.Visible = false;
                    lblOCO2DispRateOrTrail.Text = m_OCO2Paras.specifiedRate;
                }
                else
                {
                    // With no specified rate, both the rate and trail titles are hidden and only
                    // the pip title is shown beside pipSpread.
                    lblOCO2RateTitle.Visible = false;
                    lblOCO2TrailTitle.Visible = false;
                    lblPipTitleOco2.Visible = true;
                    lblOCO2DispRateOrTrail.Text = m_OCO2Paras.pipSpread;
                }
            }
            else if (m_OCO2Paras.executionCondition == OrderType.TRAIL)
            {
                lblOCO2RateTitle.Visible = false;
                lblPipTitleOco2.Visible = false;
                lblOCO2TrailTitle.Visible = true;
                lblOCO2DispRateOrTrail.Text = m_OCO2Paras.trail;
            }

        }
        #endregion

        #region private void CtrConfirmOrderIF_Load(object sender, EventArgs e)
        /// <summary>
        /// コントロールロード時処理
        /// </summary>
        private void CtrConfirmChangeOrderIFOCO_Load(object sender, EventArgs e)
        {
            // Load is the only place Init is called, so data binding happens once, when the
            // control is first loaded.
            Init();
        }
        #endregion

        #region public void SetThemes()
        /// <summary>
        /// コントロールに色テーマを適用する
        /// </summary>
        public void SetThemes()
        {
            ///////////////////////////////
            // 背景色
            this.BackColor = ThemesColor.getColorContTradeAreaBack();
            // 背景色
            ///////////////////////////////
            ///////////////////////////////
            // 前景色
            //OCO1
            lblOCO1SellBuyTitle.ForeColor = ThemesColor.getColorContTradeW2();
            // Every OCO label, including the title labels, gets the same colour from
            // getColorContTradeW2, and the same font from getFontIv15 further down.
            lblOCO1ExeConditionTitle.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO1DispExeCondition.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO1RateTitle.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO1DispRate.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO1ExpirationTitle.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO1DispExpiration.ForeColor = ThemesColor.getColorContTradeW2();
            //OCO2
            lblOCO2SellBuyTitle.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO2ExeConditionTitle.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO2DispExeCondition.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO2RateTitle.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO2TrailTitle.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO2DispRateOrTrail.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO2ExpirationTitle.ForeColor = ThemesColor.getColorContTradeW2();
            lblOCO2DispExpiration.ForeColor = ThemesColor.getColorContTradeW2();

            // The pip titles share the row position of the rate titles and only one of them is
            // visible at a time, so they get the same colour and font as the titles they replace.
            lblPipTitleOco1.ForeColor = ThemesColor.getColorContTradeW2();
            lblPipTitleOco2.ForeColor = ThemesColor.getColorContTradeW2();
            //title
            ifTitleLabel.ForeColor = oco1TitleLabel.ForeColor = oco2TitleLabel.ForeColor = ThemesColor.getColorContTradeW2();
            // 前景色
            ///////////////////////////////
            ///////////////////////////////
            // フォント
            //OCO1
            lblOCO1SellBuyTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO1ExeConditionTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO1DispExeCondition.Font = GUIFontSetting.getFontIv15();
            lblOCO1RateTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO1DispRate.Font = GUIFontSetting.getFontIv15();
            lblOCO1ExpirationTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO1DispExpiration.Font = GUIFontSetting.getFontIv15();
            //OCO2
            lblOCO2SellBuyTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO2ExeConditionTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO2DispExeCondition.Font = GUIFontSetting.getFontIv15();
            lblOCO2RateTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO2TrailTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO2DispRateOrTrail.Font = GUIFontSetting.getFontIv15();
            lblOCO2ExpirationTitle.Font = GUIFontSetting.getFontIv15();
            lblOCO2DispExpiration.Font = GUIFontSetting.getFontIv15();

            lblPipTitleOco1.Font = GUIFontSetting.getFontIv15();
            lblPipTitleOco2.Font = GUIFontSetting.getFontIv15();
            //title
            ifTitleLabel.Font = oco1TitleLabel.Font = oco2TitleLabel.Font = GUIFontSetting.getFontIv15();
            // フォント
            ///////////////////////////////
            //resize panel container
            panelTitleIf.Width += 10;
            // Widths grow relative to their current value rather than being set outright, so each
            // call widens panelTitleIf, panelOCO1 and panelOCO2 by another 10 pixels; one call
            // from a constructor turns the designer width of 240 into 250.
            panelOCO1.Width += 10;
            panelOCO2.Width += 10;
        }
        #endregion

        #region public override void ApplyLanguage(CultureInfo info)
        /// <summary>
        /// Apply language
        /// </summary>
        /// <param name="info">Language infor</param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // m_CtrlCommon is null before Load, so if this runs earlier the IF area only gets its
            // language when ApplyLanguage is called again after the data has loaded.
            base.ApplyLanguage(info);
            ///////////////////////////////
            // 内包コントロール言語設定処理を実行
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.ApplyLanguage(info);
            }
            // 内包コントロール言語設定処理を実行
            ///////////////////////////////
            ResourceManager rm = new ResourceManager(typeof(Order));
            ///////////////////////////////
            //Title
            ifTitleLabel.Text = rm.GetString("STR_OCO11", info);
            oco1TitleLabel.Text = rm.GetString("STR_OCO02", info);
            oco2TitleLabel.Text = rm.GetString("STR_OCO03", info);
            //OCO1 title
            lblOCO1SellBuyTitle.Text = rm.GetString("STR_OCO12", info);
            lblOCO1ExeConditionTitle.Text = rm.GetString("STR_OCO13", info);
            // The line below can override this title: once OCO1 data with a non-empty pipSpread
            // exists, STR_OCO20 replaces STR_OCO14. Before Load, m_OCO1Paras is null and STR_OCO14
            // stays.
            lblOCO1RateTitle.Text = rm.GetString("STR_OCO14", info);
            lblOCO1ExpirationTitle.Text = rm.GetString("STR_OCO15", info);

            //rate or pip spread
            if (m_OCO1Paras == null || string.IsNullOrEmpty(m_OCO1Paras.pipSpread))
            {
                lblOCO1RateTitle.Text = rm.GetString("STR_OCO14", info);
            }
            else
            {
                lblOCO1RateTitle.Text = rm.GetString("STR_OCO20", info);
            }

            //OCO
            lblOCO2SellBuyTitle.Text = rm.GetString("STR_OCO12", info);
            lblOCO2ExeConditionTitle.Text = rm.GetString("STR_OCO13", info);
            lblOCO2RateTitle.Text = rm.GetString("STR_OCO14", info);
            lblOCO2TrailTitle.Text = rm.GetString("STR_OCO17", info);
            lblOCO2ExpirationTitle.Text = rm.GetString("STR_OCO15", info);
            // The OCO2 expiration value comes from resources here, while OCO1's comes from
            // Common.dicExpiration in SetDataForOCO1, so OCO2's keeps its designer placeholder
            // until ApplyLanguage runs.
            lblOCO2DispExpiration.Text = rm.GetString("STR_OCO19", info);
            // Both pip titles share one resource string, whatever their designer placeholder texts
            // were.
            lblPipTitleOco1.Text = lblPipTitleOco2.Text = rm.GetString("STR_OCO27", info);
            // Labels
            ///////////////////////////////
        }
        #endregion
        #endregion

        #region コンポーネント
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// flPanelMain stacks the IF container above the OCO container top-down, and
        /// flPanelOCOContainer lays panelOCO1 and panelOCO2 out side by side; all are auto-sized so
        /// they track the content set at Load.
        /// </summary>
        private FlowLayoutPanel flPanelMain;
        private FlowLayoutPanel flPanelIFDoneContainer;
        private FlowLayoutPanel flPanelOCOContainer;
        private Label lblOCO1RateTitle;
        private Label lblOCO1DispExpiration;
        private Label lblOCO1ExpirationTitle;
        private Label lblOCO1DispExeCondition;
        private Label lblOCO1ExeConditionTitle;
        private Label lblOCO1SellBuyTitle;
        private Label lblOCO2RateTitle;
        private Label lblOCO2DispExpiration;
        private Label lblOCO2ExpirationTitle;
        private Label lblOCO2ExeConditionTitle;
        private Label lblOCO2SellBuyTitle;
        private Label lblOCO1DispRate;
        private Label lblOCO2DispExeCondition;
        private Label lblOCO2DispRateOrTrail;
        private Label lblOCO2TrailTitle;
        private Label ifTitleLabel;
        private Label oco1TitleLabel;
        private Label oco2TitleLabel;
        private PictureBox oco1SellBuyPicture;
        private PictureBox oco2SellBuyPicture;
        private Label lblPipTitleOco1;
        /// <summary>
        /// CustomPanel comes from Penguin.Controls.CustomControl; panelIfContainer has no designer
        /// children and only holds the common control added at Load.
        /// </summary>
        private CustomPanel panelTitleIf;
        private CustomPanel panelIfContainer;
        private CustomPanel panelOCO1;
        private CustomPanel panelOCO2;
        private Label lblPipTitleOco2;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls in the Controls
            // collection, including the common control, are disposed by base.Dispose through the
            // WinForms control hierarchy.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.flPanelMain = new FlowLayoutPanel();
            this.flPanelIFDoneContainer = new FlowLayoutPanel();
            this.panelTitleIf = new CustomPanel();
            this.ifTitleLabel = new Label();
            this.panelIfContainer = new CustomPanel();
            this.flPanelOCOContainer = new FlowLayoutPanel();
            this.panelOCO1 = new CustomPanel();
            this.oco1SellBuyPicture = new PictureBox();
            this.oco1TitleLabel = new Label();
            this.lblOCO1DispRate = new Label();
            this.lblOCO1RateTitle = new Label();
            this.lblOCO1DispExpiration = new Label();
            this.lblOCO1ExpirationTitle = new Label();
            this.lblOCO1DispExeCondition = new Label();
            this.lblOCO1ExeConditionTitle = new Label();
            this.lblOCO1SellBuyTitle = new Label();
            this.panelOCO2 = new CustomPanel();
            this.oco2SellBuyPicture = new PictureBox();
            this.oco2TitleLabel = new Label();
            this.lblOCO2TrailTitle = new Label();
            this.lblOCO2DispRateOrTrail = new Label();
            this.lblOCO2DispExeCondition = new Label();
            this.lblOCO2RateTitle = new Label();
            this.lblOCO2DispExpiration = new Label();
            this.lblOCO2ExpirationTitle = new Label();
            this.lblOCO2ExeConditionTitle = new Label();
            this.lblOCO2SellBuyTitle = new Label();
            this.lblPipTitleOco1 = new Label();
            this.lblPipTitleOco2 = new Label();
            this.flPanelMain.SuspendLayout();
            this.flPanelIFDoneContainer.SuspendLayout();
            this.panelTitleIf.SuspendLayout();
            this.flPanelOCOContainer.SuspendLayout();
            this.panelOCO1.SuspendLayout();
            this.panelOCO2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelMain.Controls.Add(this.flPanelIFDoneContainer);
            this.flPanelMain.Controls.Add(this.flPanelOCOContainer);
            this.flPanelMain.FlowDirection = FlowDirection.TopDown;
            this.flPanelMain.Location = new Point(6, 0);
            this.flPanelMain.Margin = new Padding(0);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new Size(500, 205);
            this.flPanelMain.TabIndex = 0;
            // 
            // flPanelIFDoneContainer
            // 
            this.flPanelIFDoneContainer.AutoSize = true;
            this.flPanelIFDoneContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelIFDoneContainer.Controls.Add(this.panelTitleIf);
            this.flPanelIFDoneContainer.Controls.Add(this.panelIfContainer);
            this.flPanelIFDoneContainer.FlowDirection = FlowDirection.TopDown;
            this.flPanelIFDoneContainer.Location = new Point(0, 0);
            this.flPanelIFDoneContainer.Margin = new Padding(0);
            this.flPanelIFDoneContainer.Name = "flPanelIFDoneContainer";
            this.flPanelIFDoneContainer.Size = new Size(240, 73);
            this.flPanelIFDoneContainer.TabIndex = 57;
            // 
            // panelTitleIf
            // 
            this.panelTitleIf.Controls.Add(this.ifTitleLabel);
            this.panelTitleIf.Location = new Point(0, 0);
            this.panelTitleIf.Margin = new Padding(0, 0, 0, 3);
            this.panelTitleIf.Name = "panelTitleIf";
            this.panelTitleIf.Size = new Size(240, 20);
            this.panelTitleIf.TabIndex = 53;
            // 
            // ifTitleLabel
            // 
            this.ifTitleLabel.AutoSize = true;
            this.ifTitleLabel.ForeColor = SystemColors.ControlText;
            this.ifTitleLabel.Location = new Point(3, 3);
            this.ifTitleLabel.Name = "ifTitleLabel";
            this.ifTitleLabel.Size = new Size(16, 13);
            this.ifTitleLabel.TabIndex = 73;
            this.ifTitleLabel.Text = "IF";
            // 
            // panelIfContainer
            // 
            this.panelIfContainer.Location = new Point(0, 23);
            this.panelIfContainer.Margin = new Padding(0);
            this.panelIfContainer.Name = "panelIfContainer";
            this.panelIfContainer.Size = new Size(240, 50);
            this.panelIfContainer.TabIndex = 1;
            // 
            // flPanelOCOContainer
            // 
            this.flPanelOCOContainer.AutoSize = true;
            this.flPanelOCOContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelOCOContainer.Controls.Add(this.panelOCO1);
            this.flPanelOCOContainer.Controls.Add(this.panelOCO2);
            this.flPanelOCOContainer.Location = new Point(0, 78);
            this.flPanelOCOContainer.Margin = new Padding(0, 5, 0, 0);
            this.flPanelOCOContainer.Name = "flPanelOCOContainer";
            this.flPanelOCOContainer.Size = new Size(500, 127);
            this.flPanelOCOContainer.TabIndex = 60;
            // 
            // panelOCO1
            // 
            this.panelOCO1.Controls.Add(this.lblPipTitleOco1);
            this.panelOCO1.Controls.Add(this.oco1SellBuyPicture);
            this.panelOCO1.Controls.Add(this.oco1TitleLabel);
            this.panelOCO1.Controls.Add(this.lblOCO1DispRate);
            this.panelOCO1.Controls.Add(this.lblOCO1RateTitle);
            this.panelOCO1.Controls.Add(this.lblOCO1DispExpiration);
            this.panelOCO1.Controls.Add(this.lblOCO1ExpirationTitle);
            this.panelOCO1.Controls.Add(this.lblOCO1DispExeCondition);
            this.panelOCO1.Controls.Add(this.lblOCO1ExeConditionTitle);
            this.panelOCO1.Controls.Add(this.lblOCO1SellBuyTitle);
            this.panelOCO1.Location = new Point(0, 0);
            this.panelOCO1.Margin = new Padding(0);
            this.panelOCO1.Name = "panelOCO1";
            this.panelOCO1.Padding = new Padding(3, 0, 0, 0);
            this.panelOCO1.Size = new Size(240, 127);
            this.panelOCO1.TabIndex = 1;
            // 
            // oco1SellBuyPicture
            // 
            this.oco1SellBuyPicture.Location = new Point(90, 21);
            this.oco1SellBuyPicture.Name = "oco1SellBuyPicture";
            this.oco1SellBuyPicture.Size = new Size(22, 22);
            this.oco1SellBuyPicture.TabIndex = 75;
            this.oco1SellBuyPicture.TabStop = false;
            // 
            // oco1TitleLabel
            // 
            this.oco1TitleLabel.AutoSize = true;
            this.oco1TitleLabel.ForeColor = SystemColors.ControlText;
            this.oco1TitleLabel.Location = new Point(3, 3);
            this.oco1TitleLabel.Name = "oco1TitleLabel";
            this.oco1TitleLabel.Size = new Size(36, 13);
            this.oco1TitleLabel.TabIndex = 74;
            this.oco1TitleLabel.Text = "OCO1";
            // 
            // lblOCO1DispRate
            // 
            this.lblOCO1DispRate.AutoSize = true;
            this.lblOCO1DispRate.Location = new Point(85, 78);
            this.lblOCO1DispRate.Name = "lblOCO1DispRate";
            this.lblOCO1DispRate.Size = new Size(51, 13);
            this.lblOCO1DispRate.TabIndex = 58;
            this.lblOCO1DispRate.Text = "DispRate";
            // 
            // lblOCO1RateTitle
            // 
            this.lblOCO1RateTitle.AutoSize = true;
            this.lblOCO1RateTitle.Location = new Point(1, 78);
            this.lblOCO1RateTitle.Name = "lblOCO1RateTitle";
            this.lblOCO1RateTitle.Size = new Size(30, 13);
            this.lblOCO1RateTitle.TabIndex = 57;
            this.lblOCO1RateTitle.Text = "Rate";
            // 
            // lblOCO1DispExpiration
            // 
            this.lblOCO1DispExpiration.AutoSize = true;
            this.lblOCO1DispExpiration.Location = new Point(85, 104);
            this.lblOCO1DispExpiration.Name = "lblOCO1DispExpiration";
            this.lblOCO1DispExpiration.Size = new Size(29, 13);
            this.lblOCO1DispExpiration.TabIndex = 36;
            this.lblOCO1DispExpiration.Text = "Expiry";
            // 
            // lblOCO1ExpirationTitle
            // 
            this.lblOCO1ExpirationTitle.AutoSize = true;
            this.lblOCO1ExpirationTitle.Location = new Point(1, 104);
            this.lblOCO1ExpirationTitle.Name = "lblOCO1ExpirationTitle";
            this.lblOCO1ExpirationTitle.Size = new Size(53, 13);
            this.lblOCO1ExpirationTitle.TabIndex = 35;
            this.lblOCO1ExpirationTitle.Text = "Expiration";
            // 
            // lblOCO1DispExeCondition
            // 
            this.lblOCO1DispExeCondition.AutoSize = true;
            this.lblOCO1DispExeCondition.Location = new Point(85, 52);
            this.lblOCO1DispExeCondition.Name = "lblOCO1DispExeCondition";
            this.lblOCO1DispExeCondition.Size = new Size(90, 13);
            this.lblOCO1DispExeCondition.TabIndex = 56;
            this.lblOCO1DispExeCondition.Text = "DispExeCondition";
            // 
            // lblOCO1ExeConditionTitle
            // 
            this.lblOCO1ExeConditionTitle.AutoSize = true;
            this.lblOCO1ExeConditionTitle.Location = new Point(1, 52);
            this.lblOCO1ExeConditionTitle.Name = "lblOCO1ExeConditionTitle";
            this.lblOCO1ExeConditionTitle.Size = new Size(51, 13);
            this.lblOCO1ExeConditionTitle.TabIndex = 49;
            this.lblOCO1ExeConditionTitle.Text = "Condition";
            // 
            // lblOCO1SellBuyTitle
            // 
            this.lblOCO1SellBuyTitle.AutoSize = true;
            this.lblOCO1SellBuyTitle.Location = new Point(1, 26);
            this.lblOCO1SellBuyTitle.Name = "lblOCO1SellBuyTitle";
            this.lblOCO1SellBuyTitle.Size = new Size(42, 13);
            this.lblOCO1SellBuyTitle.TabIndex = 50;
            this.lblOCO1SellBuyTitle.Text = "SellBuy";
            // 
            // panelOCO2
            // 
            this.panelOCO2.Controls.Add(this.lblPipTitleOco2);
            this.panelOCO2.Controls.Add(this.oco2SellBuyPicture);
            this.panelOCO2.Controls.Add(this.oco2TitleLabel);
            this.panelOCO2.Controls.Add(this.lblOCO2TrailTitle);
            this.panelOCO2.Controls.Add(this.lblOCO2DispRateOrTrail);
            this.panelOCO2.Controls.Add(this.lblOCO2DispExeCondition);
            this.panelOCO2.Controls.Add(this.lblOCO2RateTitle);
            this.panelOCO2.Controls.Add(this.lblOCO2DispExpiration);
            this.panelOCO2.Controls.Add(this.lblOCO2ExpirationTitle);
            this.panelOCO2.Controls.Add(this.lblOCO2ExeConditionTitle);
            this.panelOCO2.Controls.Add(this.lblOCO2SellBuyTitle);
            this.panelOCO2.Location = new Point(254, 0);
            this.panelOCO2.Margin = new Padding(14, 0, 6, 0);
            this.panelOCO2.Name = "panelOCO2";
            this.panelOCO2.Padding = new Padding(3, 0, 0, 0);
            this.panelOCO2.Size = new Size(240, 127);
            this.panelOCO2.TabIndex = 2;
            // 
            // oco2SellBuyPicture
            // 
            this.oco2SellBuyPicture.Location = new Point(90, 21);
            this.oco2SellBuyPicture.Name = "oco2SellBuyPicture";
            this.oco2SellBuyPicture.Size = new Size(22, 22);
            this.oco2SellBuyPicture.TabIndex = 76;
            this.oco2SellBuyPicture.TabStop = false;
            // 
            // oco2TitleLabel
            // 
            this.oco2TitleLabel.AutoSize = true;
            this.oco2TitleLabel.ForeColor = SystemColors.ControlText;
            this.oco2TitleLabel.Location = new Point(3, 3);
            this.oco2TitleLabel.Name = "oco2TitleLabel";
            this.oco2TitleLabel.Size = new Size(36, 13);
            this.oco2TitleLabel.TabIndex = 75;
            this.oco2TitleLabel.Text = "OCO2";
            // 
            // lblOCO2TrailTitle
            // 
            this.lblOCO2TrailTitle.AutoSize = true;
            this.lblOCO2TrailTitle.Location = new Point(1, 78);
            this.lblOCO2TrailTitle.Name = "lblOCO2TrailTitle";
            this.lblOCO2TrailTitle.Size = new Size(27, 13);
            this.lblOCO2TrailTitle.TabIndex = 62;
            this.lblOCO2TrailTitle.Text = "Trail";
            // 
            // lblOCO2DispRateOrTrail
            // 
            this.lblOCO2DispRateOrTrail.AutoSize = true;
            this.lblOCO2DispRateOrTrail.Location = new Point(85, 78);
            this.lblOCO2DispRateOrTrail.Name = "lblOCO2DispRateOrTrail";
            this.lblOCO2DispRateOrTrail.Size = new Size(30, 13);
            this.lblOCO2DispRateOrTrail.TabIndex = 61;
            this.lblOCO2DispRateOrTrail.Text = "Rate";
            // 
            // lblOCO2DispExeCondition
            // 
            this.lblOCO2DispExeCondition.AutoSize = true;
            this.lblOCO2DispExeCondition.Location = new Point(85, 52);
            this.lblOCO2DispExeCondition.Name = "lblOCO2DispExeCondition";
            this.lblOCO2DispExeCondition.Size = new Size(69, 13);
            this.lblOCO2DispExeCondition.TabIndex = 60;
            this.lblOCO2DispExeCondition.Text = "ExeCondition";
            // 
            // lblOCO2RateTitle
            // 
            this.lblOCO2RateTitle.AutoSize = true;
            this.lblOCO2RateTitle.Location = new Point(1, 76);
            this.lblOCO2RateTitle.Name = "lblOCO2RateTitle";
            this.lblOCO2RateTitle.Size = new Size(30, 13);
            this.lblOCO2RateTitle.TabIndex = 58;
            this.lblOCO2RateTitle.Text = "Rate";
            // 
            // lblOCO2DispExpiration
            // 
            this.lblOCO2DispExpiration.AutoSize = true;
            this.lblOCO2DispExpiration.Location = new Point(85, 104);
            this.lblOCO2DispExpiration.Name = "lblOCO2DispExpiration";
            this.lblOCO2DispExpiration.Size = new Size(74, 13);
            this.lblOCO2DispExpiration.TabIndex = 36;
            this.lblOCO2DispExpiration.Text = "DispExpiration";
            // 
            // lblOCO2ExpirationTitle
            // 
            this.lblOCO2ExpirationTitle.AutoSize = true;
            this.lblOCO2ExpirationTitle.Location = new Point(1, 104);
            this.lblOCO2ExpirationTitle.Name = "lblOCO2ExpirationTitle";
            this.lblOCO2ExpirationTitle.Size = new Size(53, 13);
            this.lblOCO2ExpirationTitle.TabIndex = 35;
            this.lblOCO2ExpirationTitle.Text = "Expiration";
            // 
            // lblOCO2ExeConditionTitle
            // 
            this.lblOCO2ExeConditionTitle.AutoSize = true;
            this.lblOCO2ExeConditionTitle.Location = new Point(1, 52);
            this.lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
            this.lblOCO2ExeConditionTitle.Size = new Size(51, 13);
            this.lblOCO2ExeConditionTitle.TabIndex = 49;
            this.lblOCO2ExeConditionTitle.Text = "Condition";
            // 
            // lblOCO2SellBuyTitle
            // 
            this.lblOCO2SellBuyTitle.AutoSize = true;
            this.lblOCO2SellBuyTitle.Location = new Point(1, 26);
            this.lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
            this.lblOCO2SellBuyTitle.Size = new Size(42, 13);
            this.lblOCO2SellBuyTitle.TabIndex = 50;
            this.lblOCO2SellBuyTitle.Text = "SellBuy";
            // 
            // lblPipTitleOco1
            // 
            this.lblPipTitleOco1.AutoSize = true;
            this.lblPipTitleOco1.Location = new Point(3, 78);
            this.lblPipTitleOco1.Name = "lblPipTitleOco1";
            this.lblPipTitleOco1.Size = new Size(30, 13);
            this.lblPipTitleOco1.TabIndex = 76;
            this.lblPipTitleOco1.Text = "Rate";
            // 
            // lblPipTitleOco2
            // 
            this.lblPipTitleOco2.AutoSize = true;
            this.lblPipTitleOco2.Location = new Point(1, 78);
            this.lblPipTitleOco2.Name = "lblPipTitleOco2";
            this.lblPipTitleOco2.Size = new Size(27, 13);
            this.lblPipTitleOco2.TabIndex = 77;
            this.lblPipTitleOco2.Text = "Trail";
            // 
            // CtrConfirmChangeOrderIFOCO
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.SteelBlue;
            this.Controls.Add(this.flPanelMain);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "CtrConfirmChangeOrderIFOCO";
            this.Padding = new Padding(6, 0, 0, 0);
            this.Size = new Size(506, 205);
            this.Load += new EventHandler(this.CtrConfirmChangeOrderIFOCO_Load);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.flPanelIFDoneContainer.ResumeLayout(false);
            this.panelTitleIf.ResumeLayout(false);
            this.panelTitleIf.PerformLayout();
            this.flPanelOCOContainer.ResumeLayout(false);
            this.panelOCO1.ResumeLayout(false);
            this.panelOCO1.PerformLayout();
            this.panelOCO2.ResumeLayout(false);
            this.panelOCO2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
