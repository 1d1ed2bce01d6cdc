namespace Penguin.Languages {
    /// <summary>
    ///   指定された型付きリソース クラスです。文字列などを検索するため、強く型指定されたこのリソース クラスを使用します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスを ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定し、ResGen を再実行するか、
    // または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class OrderSetting {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OrderSetting() {
        }
        
        /// <summary>
        ///   このクラスが使用するキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ActiveFXWin2.Languages.Setting.OrderSetting", typeof(OrderSetting).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Win2v3.0新規 同様ツールチップと同じ内容を設定する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnAddLot {
            get {
                return ResourceManager.GetString("btnAddLot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnCancel {
            get {
                return ResourceManager.GetString("btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロット変更 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnChangeLot {
            get {
                return ResourceManager.GetString("btnChangeLot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取引単位変更 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnChangePackage {
            get {
                return ResourceManager.GetString("btnChangePackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   決定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnDecide {
            get {
                return ResourceManager.GetString("btnDecide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 同様 ツールチップと同じ内容を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnDeleteLot {
            get {
                return ResourceManager.GetString("btnDeleteLot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0新規 同様 ツールチップと同じ内容を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnDown {
            get {
                return ResourceManager.GetString("btnDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 同様 ツールチップと同じ内容を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnPackageChange {
            get {
                return ResourceManager.GetString("btnPackageChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期表示に戻す に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnReturnDefault {
            get {
                return ResourceManager.GetString("btnReturnDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0新規 同様ツールチップと同じ内容を設定する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnUp {
            get {
                return ResourceManager.GetString("btnUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 注文確認画面を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string checkBoxOrderConfirmScreen {
            get {
                return ResourceManager.GetString("checkBoxOrderConfirmScreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 画面切替（大）チェック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string checkBoxShowHideQuickOrderSettingLarge {
            get {
                return ResourceManager.GetString("checkBoxShowHideQuickOrderSettingLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string checkBoxShowHideQuickOrderSettingNormal {
            get {
                return ResourceManager.GetString("checkBoxShowHideQuickOrderSettingNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 チェック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string chkLimitPipSetting {
            get {
                return ResourceManager.GetString("chkLimitPipSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 チェック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string chkStopLossPipSetting {
            get {
                return ResourceManager.GetString("chkStopLossPipSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 チェック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string chkTrailPipSetting {
            get {
                return ResourceManager.GetString("chkTrailPipSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 同様 指値（pips）※指値注文に適用 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string columnLimitPip {
            get {
                return ResourceManager.GetString("columnLimitPip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 同様 逆指値（pips）※逆指値注文に適用 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string columnStopLossPip {
            get {
                return ResourceManager.GetString("columnStopLossPip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 同様 トレール幅（pips）※トレール注文に適用 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string columnTrailPip {
            get {
                return ResourceManager.GetString("columnTrailPip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 例：買い注文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string customGroupBoxLong {
            get {
                return ResourceManager.GetString("customGroupBoxLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 　 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string customGroupBoxQuickOrderLarge {
            get {
                return ResourceManager.GetString("customGroupBoxQuickOrderLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 クリック注文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string customGroupBoxQuickOrderMiddle {
            get {
                return ResourceManager.GetString("customGroupBoxQuickOrderMiddle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 いいえ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DlgBtnNo {
            get {
                return ResourceManager.GetString("DlgBtnNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ＯＫ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DlgBtnOK {
            get {
                return ResourceManager.GetString("DlgBtnOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 はい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DlgBtnYes {
            get {
                return ResourceManager.GetString("DlgBtnYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorLotDialogTitle {
            get {
                return ResourceManager.GetString("ErrorLotDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 画面表示設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbForeGroundSettingTitle {
            get {
                return ResourceManager.GetString("gbForeGroundSettingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 初期値設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbInitValueTitle {
            get {
                return ResourceManager.GetString("gbInitValueTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ロット設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbLotNumberTitle {
            get {
                return ResourceManager.GetString("gbLotNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 操作設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbOperationTitle {
            get {
                return ResourceManager.GetString("gbOperationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配信レート 新規取引表示（ワンクリック） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbOrderMethodRateListTitle {
            get {
                return ResourceManager.GetString("gbOrderMethodRateListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配信レート 新規取引表示（ワンクリック） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbOrderMethodRatePanelTitle {
            get {
                return ResourceManager.GetString("gbOrderMethodRatePanelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 PIP差設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbPipDefaultTitle {
            get {
                return ResourceManager.GetString("gbPipDefaultTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 クリック注文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbQuickOrderTitle {
            get {
                return ResourceManager.GetString("gbQuickOrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 終了設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string gbQuitSettingTitle {
            get {
                return ResourceManager.GetString("gbQuitSettingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FX２とラジオボタンを作成する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string groupBoxQuickOrderCommon {
            get {
                return ResourceManager.GetString("groupBoxQuickOrderCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 許容スリップ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GVHeaderAllowedSlip {
            get {
                return ResourceManager.GetString("GVHeaderAllowedSlip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 決済逆指値証拠金 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GVHeaderCloseLimitMargin {
            get {
                return ResourceManager.GetString("GVHeaderCloseLimitMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 決済逆指値証拠金 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GVHeaderCloseStopLossMargin {
            get {
                return ResourceManager.GetString("GVHeaderCloseStopLossMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 通貨ペア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GVHeaderCurrencyPair {
            get {
                return ResourceManager.GetString("GVHeaderCurrencyPair", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 指値証拠金 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GVHeaderLimitMargin {
            get {
                return ResourceManager.GetString("GVHeaderLimitMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 表示ロット数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GVHeaderStardardLotNumber {
            get {
                return ResourceManager.GetString("GVHeaderStardardLotNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 逆指値証拠金 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GVHeaderStopLossMargin {
            get {
                return ResourceManager.GetString("GVHeaderStopLossMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 レート差初期値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GVHeaderTrailMargin {
            get {
                return ResourceManager.GetString("GVHeaderTrailMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 pips差 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string labelSetPipValueLarge {
            get {
                return ResourceManager.GetString("labelSetPipValueLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 PIP差 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string labelSetPipValueMiddle {
            get {
                return ResourceManager.GetString("labelSetPipValueMiddle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 全決済 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblAllClose_QuickOrder {
            get {
                return ResourceManager.GetString("lblAllClose_QuickOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0　新規 決済条件表示設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblCloseExeCondition {
            get {
                return ResourceManager.GetString("lblCloseExeCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 決済方法 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblCloseMethod {
            get {
                return ResourceManager.GetString("lblCloseMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 終了確認画面を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblConfirmQuit_QuitSetting {
            get {
                return ResourceManager.GetString("lblConfirmQuit_QuitSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 確認画面表示（大） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblConfirmScreen {
            get {
                return ResourceManager.GetString("lblConfirmScreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0　新規 新規取引画面表示（全決済）設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblConfirmScreenAllClose {
            get {
                return ResourceManager.GetString("lblConfirmScreenAllClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 新規取引画面表示設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblConfirmScreenStreamming {
            get {
                return ResourceManager.GetString("lblConfirmScreenStreamming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 相殺しない（オプション設定） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblCrossOrder {
            get {
                return ResourceManager.GetString("lblCrossOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 注文受付メッセージ表示 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblDealAcceptanceMsg {
            get {
                return ResourceManager.GetString("lblDealAcceptanceMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 期日オプション（グローバル環境でのみ有効） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblExpiration {
            get {
                return ResourceManager.GetString("lblExpiration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 IFD注文と同時に相殺しない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblIFCrossOrder {
            get {
                return ResourceManager.GetString("lblIFCrossOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 取引にかかわる値の初期値は通貨ペア毎に自動で設定されます。\n\r軍資金に相当するロット数、指値、逆指値の幅も通貨ペア毎に自動で設定されますが、ユーザー様独自の設定へ変更も可能です。\n\r 値の設定状況は、「設定確認」ボタンをクリックしていただくと確認可能です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblInitValueOfCurrencyPair {
            get {
                return ResourceManager.GetString("lblInitValueOfCurrencyPair", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ロット を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblLotLabel {
            get {
                return ResourceManager.GetString("lblLotLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0　新規 ワンクリック決済有効設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblOneClickClose {
            get {
                return ResourceManager.GetString("lblOneClickClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0　新規 ワンクリック発注有効設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblOneClickOpen {
            get {
                return ResourceManager.GetString("lblOneClickOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0　新規 新規取引画面表示条件（トレード画面起動時・IO／通貨・足種変更時）設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblOpenExeCondition {
            get {
                return ResourceManager.GetString("lblOpenExeCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0　新規　新規取引方法表示設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblOpenMethod {
            get {
                return ResourceManager.GetString("lblOpenMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 新規注文確認画面を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblOrderDialog {
            get {
                return ResourceManager.GetString("lblOrderDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 Win2v3.0 新規 新規注文確認画面を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblOrderDialogStreamming {
            get {
                return ResourceManager.GetString("lblOrderDialogStreamming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 新規取引画面表示時に強調表示させる文字の色 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblOrderScreen_ForeGround {
            get {
                return ResourceManager.GetString("lblOrderScreen_ForeGround", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 他画面表示時の文字の色 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblOtherScreen_ForeGround {
            get {
                return ResourceManager.GetString("lblOtherScreen_ForeGround", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 PIP差相殺しない（オプション設定） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblPipCrossOrder {
            get {
                return ResourceManager.GetString("lblPipCrossOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 PIP差初期値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblPipDefaultValue {
            get {
                return ResourceManager.GetString("lblPipDefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規レート差に加算される金額（pips） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblRateDiffStadAmount {
            get {
                return ResourceManager.GetString("lblRateDiffStadAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0　新規　上記設定を保存する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lblSaveSetting_QuitSetting {
            get {
                return ResourceManager.GetString("lblSaveSetting_QuitSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ロット追加 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LotNumberAddTitle {
            get {
                return ResourceManager.GetString("LotNumberAddTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ロット変更 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LotNumberChangeTitle {
            get {
                return ResourceManager.GetString("LotNumberChangeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 注文参照コード{0}の注文を相殺してもよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCrossOrder {
            get {
                return ResourceManager.GetString("MsgCrossOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCrossOrderTitle {
            get {
                return ResourceManager.GetString("MsgCrossOrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 取引単位に対して、ロット数が大きすぎます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrorLotLargeDialog {
            get {
                return ResourceManager.GetString("MsgErrorLotLargeDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ロット数は0以上で、100万以下の値の値を入力してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrorLotZeroDialog {
            get {
                return ResourceManager.GetString("MsgErrorLotZeroDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 親注文参照コード{0}、子注文参照コードが{1}の注文を相殺してもよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgIFCrossOrder {
            get {
                return ResourceManager.GetString("MsgIFCrossOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ＩＦＤ注文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgIFCrossOrderTitle {
            get {
                return ResourceManager.GetString("MsgIFCrossOrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 [{2}] {0} ロット数[{3}]の[{4}]をしますが、よろしいですか？（ワンクリック決済） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOneClickCloseOrder {
            get {
                return ResourceManager.GetString("MsgOneClickCloseOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 注文確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOneClickCloseOrderTitle {
            get {
                return ResourceManager.GetString("MsgOneClickCloseOrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 [{2}] {0} ロット数[{3}]の[{4}]をしますが、よろしいですか？（ワンクリック発注）に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOneClickOpenOrderMessage {
            get {
                return ResourceManager.GetString("MsgOneClickOpenOrderMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 注文確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOneClickOpenOrderTitle {
            get {
                return ResourceManager.GetString("MsgOneClickOpenOrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 新規取引方法表示のレート一覧表示時に「成行指値」をストリーミング発注時に「指値」に自動設定する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOrderMethodFromRateList {
            get {
                return ResourceManager.GetString("MsgOrderMethodFromRateList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 新規取引方法表示時の設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOrderMethodFromRateListTitle {
            get {
                return ResourceManager.GetString("MsgOrderMethodFromRateListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 新規取引方法表示のレート一覧表示時に「成行指値」をストリーミング発注時に「指値」に自動設定する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOrderMethodFromRatePanel {
            get {
                return ResourceManager.GetString("MsgOrderMethodFromRatePanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 新規取引方法表示時の設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOrderMethodFromRatePanelTitle {
            get {
                return ResourceManager.GetString("MsgOrderMethodFromRatePanelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 注文参照コード{0}の注文をPIP差注文で相殺してもよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgPipCrossOrder {
            get {
                return ResourceManager.GetString("MsgPipCrossOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 PIP差注文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgPipCrossOrderTitle {
            get {
                return ResourceManager.GetString("MsgPipCrossOrderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 初期表示通貨ペア以外の初期値設定値はクリアされます。初期値に戻してもよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgReturnDefault {
            get {
                return ResourceManager.GetString("MsgReturnDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 初期表示通貨ペア以外のpips差初期値設定値はクリアされます。pips差初期値を0.5に戻してもよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgReturnDefaultPip {
            get {
                return ResourceManager.GetString("MsgReturnDefaultPip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 初期値に戻す に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgReturnDefaultTitle {
            get {
                return ResourceManager.GetString("MsgReturnDefaultTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 新規 取引設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OrderSettingTitle {
            get {
                return ResourceManager.GetString("OrderSettingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 取引単位変更 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PackageChangeTitle {
            get {
                return ResourceManager.GetString("PackageChangeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ストリーミング発注注文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rdNormalOrder {
            get {
                return ResourceManager.GetString("rdNormalOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ワンクリック注文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rdOneClickOrder {
            get {
                return ResourceManager.GetString("rdOneClickOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 ストリーミング発注設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rdStreammingOrder {
            get {
                return ResourceManager.GetString("rdStreammingOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 初期設定表示通貨以外の初期値は逆指値、指値の計算方法を「金額指定」にします に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string saveSetting_item1 {
            get {
                return ResourceManager.GetString("saveSetting_item1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 新規 トレード画面を起動する際に前回終了時にチェックを入れた各項目の確認画面を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string saveSetting_item2 {
            get {
                return ResourceManager.GetString("saveSetting_item2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 変更 すべての項目をチェックした場合にすべての項目で確認画面が表示されます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolTip_QuickOrder_ConfirmAllScreen {
            get {
                return ResourceManager.GetString("ToolTip_QuickOrder_ConfirmAllScreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 変更 必要な項目にのみチェックを入れた場合には、チェックを入れた項目の確認画面のみが表示されます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolTip_QuickOrder_ConfirmScreen {
            get {
                return ResourceManager.GetString("ToolTip_QuickOrder_ConfirmScreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v3.0 変更 新規発注、決済、IFD注文を行う場合に確認画面を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolTip_QuickOrder_OrderDialog {
            get {
                return ResourceManager.GetString("ToolTip_QuickOrder_OrderDialog", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_DOTEN_VIEW {
            get {
                return ResourceManager.GetString("CHECKBOX_DOTEN_VIEW", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_DOTEN_VIEW_CONFIRM {
            get {
                return ResourceManager.GetString("CHECKBOX_DOTEN_VIEW_CONFIRM", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_KEEP_SIZE {
            get {
                return ResourceManager.GetString("CHECKBOX_KEEP_SIZE", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_ORDERCONFIRM {
            get {
                return ResourceManager.GetString("CHECKBOX_ORDERCONFIRM", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_SELECT_QUICK_LARGE {
            get {
                return ResourceManager.GetString("CHECKBOX_SELECT_QUICK_LARGE", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_SELECT_QUICK_LONG {
            get {
                return ResourceManager.GetString("CHECKBOX_SELECT_QUICK_LONG", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_SELECT_QUICK_MEDIUM {
            get {
                return ResourceManager.GetString("CHECKBOX_SELECT_QUICK_MEDIUM", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_SHOWHIDE_QUICK {
            get {
                return ResourceManager.GetString("CHECKBOX_SHOWHIDE_QUICK", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_SHOWHIDE_QUICK_MEDIUM {
            get {
                return ResourceManager.GetString("CHECKBOX_SHOWHIDE_QUICK_MEDIUM", resourceCulture);
            }
        }
        
        internal static string DIALOG_E00001 {
            get {
                return ResourceManager.GetString("DIALOG_E00001", resourceCulture);
            }
        }
        
        internal static string DIALOG_E00003 {
            get {
                return ResourceManager.GetString("DIALOG_E00003", resourceCulture);
            }
        }
        
        internal static string DIALOG_E00005 {
            get {
                return ResourceManager.GetString("DIALOG_E00005", resourceCulture);
            }
        }
        
        internal static string DIALOG_E00007 {
            get {
                return ResourceManager.GetString("DIALOG_E00007", resourceCulture);
            }
        }
        
        internal static string DIALOG_E00011 {
            get {
                return ResourceManager.GetString("DIALOG_E00011", resourceCulture);
            }
        }
        
        internal static string DIALOG_E00013 {
            get {
                return ResourceManager.GetString("DIALOG_E00013", resourceCulture);
            }
        }
        
        internal static string DIALOG_E00017 {
            get {
                return ResourceManager.GetString("DIALOG_E00017", resourceCulture);
            }
        }
        
        internal static string ITEM_QUICKORDER_HORIZONTAL {
            get {
                return ResourceManager.GetString("ITEM_QUICKORDER_HORIZONTAL", resourceCulture);
            }
        }
        
        internal static string ITEM_QUICKORDER_LARGE {
            get {
                return ResourceManager.GetString("ITEM_QUICKORDER_LARGE", resourceCulture);
            }
        }
        
        internal static string ITEM_QUICKORDER_MIDDLE {
            get {
                return ResourceManager.GetString("ITEM_QUICKORDER_MIDDLE", resourceCulture);
            }
        }
        
        internal static string LABEL_QUICK_ORDER_SELECTED_ON_TOOLBAR {
            get {
                return ResourceManager.GetString("LABEL_QUICK_ORDER_SELECTED_ON_TOOLBAR", resourceCulture);
            }
        }
        
        internal static string LABEL_RATE_METHOD {
            get {
                return ResourceManager.GetString("LABEL_RATE_METHOD", resourceCulture);
            }
        }
        
        internal static string LABEL_VALUE_COMMON {
            get {
                return ResourceManager.GetString("LABEL_VALUE_COMMON", resourceCulture);
            }
        }
        
        internal static string RADIO_MARKET {
            get {
                return ResourceManager.GetString("RADIO_MARKET", resourceCulture);
            }
        }
        
        internal static string RADIO_ORDERSUBID {
            get {
                return ResourceManager.GetString("RADIO_ORDERSUBID", resourceCulture);
            }
        }
        
        internal static string RADIO_RATE_METHOD_BACKGROUND {
            get {
                return ResourceManager.GetString("RADIO_RATE_METHOD_BACKGROUND", resourceCulture);
            }
        }
        
        internal static string RADIO_RATE_METHOD_ICON {
            get {
                return ResourceManager.GetString("RADIO_RATE_METHOD_ICON", resourceCulture);
            }
        }
        
        internal static string RADIO_STREAMING {
            get {
                return ResourceManager.GetString("RADIO_STREAMING", resourceCulture);
            }
        }
        
        internal static string STR_EmaphasisOption {
            get {
                return ResourceManager.GetString("STR_EmaphasisOption", resourceCulture);
            }
        }
        
        internal static string STR_Emphasis2 {
            get {
                return ResourceManager.GetString("STR_Emphasis2", resourceCulture);
            }
        }
        
        internal static string STR_Emphasis4 {
            get {
                return ResourceManager.GetString("STR_Emphasis4", resourceCulture);
            }
        }
        
        internal static string STR_Emphasis5 {
            get {
                return ResourceManager.GetString("STR_Emphasis5", resourceCulture);
            }
        }
    }
}
