namespace Penguin.AppCode.Chart.ChartSetting
{
    /// <summary>
    /// チャート その他の設定
    /// </summary>
    public class OtherChartSetting
    {
        /// <summary>
        /// コメント の表示
        /// </summary>    
        public bool IsCommentDisplay { get; set; }

        /// <summary>
        /// アラート設定ボタン の表示
        /// </summary>    
        public bool IsAlertDisplay { get; set; }

        /// <summary>
        /// 左右に建玉1・2 表示
        /// </summary>    
        public bool IsPositionDisplay { get; set; }

        /// <summary>
        /// 新規注文 表示
        /// </summary>    
        public bool IsOpenOrderDisplay { get; set; }

        /// <summary>
        /// 決済注文 表示
        /// </summary>    
        public bool IsCloseOrderDisplay { get; set; }

        /// <summary>
        /// 上下の矢印に価格 表示
        /// </summary>    
        public bool IsPriceAtTurningPointDisplay { get; set; }

        /// <summary>
        /// 現在レート表示
        /// </summary>    
        public bool IsCurrentRateDisplay { get; set; }

        /// <summary>
        /// 転換点アラート 表示
        /// </summary>    
        public bool IsTurningPointAlertDisplay { get; set; }

        /// <summary>
        /// 建玉情報 表示
        /// </summary>    
        public bool IsPositionInfoDisplay { get; set; }

        /// <summary>
        /// ポジション 表示側
        /// </summary>    
        public int PositionSide { get; set; }

        /// <summary>
        /// メニュー ガイド表示
        /// </summary>    
        public bool IsMenuLineDisplay { get; set; }

        /// <summary>
        /// 高値 レート表示
        /// </summary>    
        public bool IsTopRateDisplay { get; set; }

        /// <summary>
        /// 安値 レート表示
        /// </summary>    
        public bool IsBottomRateDisplay { get; set; }

        /// <summary>
        /// 横スクロールバーの表示
        /// </summary>    
        public bool IsHorizontalScrollbarDisplay { get; set; }

        /// <summary>
        /// 高値 表示位置
        /// </summary>    
        public int TopRatePosition { get; set; }

        /// <summary>
        /// 安値 表示位置
        /// </summary>    
        public int BottomRatePosition { get; set; }

        /// <summary>
        /// 時間軸（横軸）の表示を固定
        /// </summary>    
        public bool IsKeepTimeAxis { get; set; }

        /// <summary>
        /// 現在レート表示タイプ
        /// </summary>    
        public int CurrentRateType { get; set; }

        /// <summary>
        /// クラス体を初期化
        /// </summary>
        public OtherChartSetting()
        {
            // Defaults for a new settings object: comments, alert buttons, turning-point prices,
            // current rate, menu guide, high/low labels and the horizontal scrollbar start shown.
            IsCommentDisplay = true;
            IsAlertDisplay = true;

            // Positions and new or closing orders start hidden until the user turns them on.
            IsPositionDisplay = false;
            IsOpenOrderDisplay = false;
            IsCloseOrderDisplay = false;

            IsPriceAtTurningPointDisplay = true;
            IsCurrentRateDisplay = true;
            
            // The turning-point alert and position info start off.
            IsTurningPointAlertDisplay = false;

            IsPositionInfoDisplay = false;
            // PositionSide and CurrentRateType default to 1, while the high/low label positions
            // default to 0.
            PositionSide = 1;

            IsMenuLineDisplay = true;
            IsTopRateDisplay = true;
            IsBottomRateDisplay = true;

            IsHorizontalScrollbarDisplay = true;
            TopRatePosition = 0;
            BottomRatePosition = 0;

            // The time axis is not fixed by default.
            IsKeepTimeAxis = false;

            CurrentRateType = 1;
        }
    }
}
