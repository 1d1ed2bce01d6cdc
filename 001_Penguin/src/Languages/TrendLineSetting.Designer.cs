namespace Penguin.Languages {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TrendLineSetting {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TrendLineSetting() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ActiveFXWin2.Languages.Setting.TrendLineSetting", typeof(TrendLineSetting).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資料を検索し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   Win2v2.0 変更 適用 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Button_Apply {
            get {
                return ResourceManager.GetString("Button_Apply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 キャンセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 決定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Button_Decide {
            get {
                return ResourceManager.GetString("Button_Decide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 初期設定に戻す に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Button_ResetSetting {
            get {
                return ResourceManager.GetString("Button_ResetSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 ライン色 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Editor_Color {
            get {
                return ResourceManager.GetString("Editor_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 ライン種類 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Editor_LineType {
            get {
                return ResourceManager.GetString("Editor_LineType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 ライン太さ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Editor_Thickness {
            get {
                return ResourceManager.GetString("Editor_Thickness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 ライン設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Editor_Title {
            get {
                return ResourceManager.GetString("Editor_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 10分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_10min {
            get {
                return ResourceManager.GetString("FootType_10min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 12時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_12hour {
            get {
                return ResourceManager.GetString("FootType_12hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 15分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_15min {
            get {
                return ResourceManager.GetString("FootType_15min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 1分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_1min {
            get {
                return ResourceManager.GetString("FootType_1min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 2時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_2hour {
            get {
                return ResourceManager.GetString("FootType_2hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 30分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_30min {
            get {
                return ResourceManager.GetString("FootType_30min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 4時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_4hour {
            get {
                return ResourceManager.GetString("FootType_4hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 5分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_5min {
            get {
                return ResourceManager.GetString("FootType_5min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 60分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_60min {
            get {
                return ResourceManager.GetString("FootType_60min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 8時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_8hour {
            get {
                return ResourceManager.GetString("FootType_8hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 1日 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_day {
            get {
                return ResourceManager.GetString("FootType_day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 1か月 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_month {
            get {
                return ResourceManager.GetString("FootType_month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 Tick に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_Tick {
            get {
                return ResourceManager.GetString("FootType_Tick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 1週間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootType_week {
            get {
                return ResourceManager.GetString("FootType_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 表示設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FootTypeDisplay {
            get {
                return ResourceManager.GetString("FootTypeDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 すべての足種を表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ShowAllFootType {
            get {
                return ResourceManager.GetString("ShowAllFootType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 足種別表示設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tab_Display {
            get {
                return ResourceManager.GetString("Tab_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 初期設定情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tab_Initial {
            get {
                return ResourceManager.GetString("Tab_Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 標準線設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tab_Standard {
            get {
                return ResourceManager.GetString("Tab_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 フィボナッチ・エクスパンション に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrendLineType_FiboExpansion {
            get {
                return ResourceManager.GetString("TrendLineType_FiboExpansion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 フィボナッチ・ファン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrendLineType_FiboFan {
            get {
                return ResourceManager.GetString("TrendLineType_FiboFan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 フィボナッチ・リトレースメント に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrendLineType_FiboRetrace {
            get {
                return ResourceManager.GetString("TrendLineType_FiboRetrace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 水平線 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrendLineType_Horizontal {
            get {
                return ResourceManager.GetString("TrendLineType_Horizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 直線 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrendLineType_Line {
            get {
                return ResourceManager.GetString("TrendLineType_Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 垂直線 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrendLineType_Vertical {
            get {
                return ResourceManager.GetString("TrendLineType_Vertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 線を削除しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnCheck_Warning_Message {
            get {
                return ResourceManager.GetString("UnCheck_Warning_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Win2v2.0 変更 確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Uncheck_Warning_Title {
            get {
                return ResourceManager.GetString("Uncheck_Warning_Title", resourceCulture);
            }
        }
    }
}
