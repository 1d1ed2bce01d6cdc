/*
 * Gathers the settings for every trendline tool in one shared object reached through Instance:
 * straight, horizontal and vertical lines, three Fibonacci tools, and deletion. UpdateSetting
 * swaps in an object loaded from elsewhere and pads its Fibonacci expansion flags to four entries.
 * SaveSetting stores the live object in the application setting. Destroy empties the sub-settings
 * and drops the shared reference, so the next Instance call builds fresh defaults.
 */
namespace Penguin.AppCode.Data.Setting
{
    public class ChartTrendlineSetting : SettingBase
    {
        /// <summary>
        /// Line types of the extension of a straight line (items of LineControl's start and end
        /// type combo boxes).
        /// </summary>
        public enum eLinetype { Dotted = 0, Solid = 1, Dashed = 2 }

        #region Field
        /// <summary>
        /// Shared instance; UpdateSetting replaces it and Destroy clears it.
        /// </summary>
        private static ChartTrendlineSetting m_ChartTrendlineSetting;

        private StraightLineSetting _straightLineSetting;
        private HorizontalLineSetting _horizontalLineSetting;
        private VerticalLineSetting _verticalLineSetting;
        private FiboRetraceLineSetting _fiboRetraceLineSetting;
        private FiboExpanLineSetting _fiboExpanLineSetting;
        private FiboFanLineSetting _fiboFanLineSetting;
        private DeleteTrendlineSetting _deleteTrendlineSetting;
        #endregion

        #region Property
        public StraightLineSetting StraightLine
        {
            get { return _straightLineSetting; }
            set { _straightLineSetting = value; }
        }
        public HorizontalLineSetting HorizontalLine
        {
            get { return _horizontalLineSetting; }
            set { _horizontalLineSetting = value; }
        }
        public VerticalLineSetting VerticalLine
        {
            get { return _verticalLineSetting; }
            set { _verticalLineSetting = value; }
        }
        public FiboRetraceLineSetting FiboRetraceLine
        {
            get { return _fiboRetraceLineSetting; }
            set { _fiboRetraceLineSetting = value; }
        }
        public FiboExpanLineSetting FiboExpanLine
        {
            get { return _fiboExpanLineSetting; }
            set { _fiboExpanLineSetting = value; }
        }
        public FiboFanLineSetting FiboFanLine
        {
            get { return _fiboFanLineSetting; }
            set { _fiboFanLineSetting = value; }
        }
        public DeleteTrendlineSetting DeleteTrendline
        {
            get { return _deleteTrendlineSetting; }
            set { _deleteTrendlineSetting = value; }
        }        
        #endregion

        #region Function
        /// <summary>
        /// Created lazily, so after Destroy or UpdateSetting this returns a different object than
        /// callers may still hold.
        /// </summary>
        public static ChartTrendlineSetting Instance()
        {
            if (m_ChartTrendlineSetting == null)
                m_ChartTrendlineSetting = new ChartTrendlineSetting();

            return m_ChartTrendlineSetting;
        }

        /// <summary>
        /// アップデータ前のトレンドラインの初期化プロセスで、チャットを使って再設定する方法へ移行するのです。
        /// 互換性がないので、以下のチェックをしてください。
        /// </summary>
        /// <param name="setting"></param>
        public void UpdateSetting(ChartTrendlineSetting setting)
        {
            // Assigned first so that the Instance() calls below already return the new object,
            // which is the one that gets padded. Example: loaded flags {true, false, true} become
            // {true, false, true, false}, matching the four-entry default of FiboExpanLineSetting.
            m_ChartTrendlineSetting = setting;
            if (setting.FiboExpanLine.DrawnFiboLines.Length <= 3)
            {
                bool[] drawLines = new bool[4];
                drawLines[0] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[0];
                drawLines[1] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[1];
                drawLines[2] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[2];
                drawLines[3] = false;
                ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines = drawLines;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Private, so other classes cannot create the object with new. Each sub-setting starts
        /// with its own defaults and stays non-null until Destroy.
        /// </summary>
        private ChartTrendlineSetting()
        {
            _straightLineSetting = new StraightLineSetting();
            _horizontalLineSetting = new HorizontalLineSetting();
            _verticalLineSetting = new VerticalLineSetting();
            _fiboRetraceLineSetting = new FiboRetraceLineSetting();
            _fiboExpanLineSetting = new FiboExpanLineSetting();
            _fiboFanLineSetting = new FiboFanLineSetting();
            _deleteTrendlineSetting = new DeleteTrendlineSetting();
        }
        #endregion


        #region Save & load
        /// <summary>
        /// Sever Setting に保存
        /// </summary>
        public void SaveSetting()
        {
            // The string form is emptied, and a reference to this very object is stored rather
            // than a copy, so later changes to the live instance are visible through the
            // application setting without saving again.
            PenguinApplicationSetting.Instance().AppSetting.TrendlineSetting = "";
            PenguinApplicationSetting.Instance().AppSetting.ChartTrendlineSetting = this;
        }


        /// <summary>
        /// Save and Load only forward to SettingBase, so the text format is whatever the base class
        /// produces.
        /// </summary>
        public override string Save()
        {
            return base.Save();
        }

        public override void Load(string value)
        {
            base.Load(value);
        }

        /// <summary>
        /// The sub-settings are nulled on this object itself, so any holder of it, including the
        /// application setting after SaveSetting, then sees null properties. The next Instance call
        /// returns a new object with defaults.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            this.StraightLine = null;
            this.HorizontalLine = null;
            this.VerticalLine = null;
            this.FiboRetraceLine = null;
            this.FiboExpanLine = null;
            this.FiboFanLine = null;
            this.DeleteTrendline = null;
            m_ChartTrendlineSetting = null;
        }
        #endregion
    }
}
