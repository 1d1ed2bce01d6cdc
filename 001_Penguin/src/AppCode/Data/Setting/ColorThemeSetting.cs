/*
 * Holds the blue theme (ID 0) and, unless SystemSetting.FxType is 2, the white theme (ID 1), each
 * filled with its defaults at construction. The int indexer returns the model for a theme ID and
 * falls back to the blue model for any other ID, or when no white model exists.
 */
namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// カラーテーマ設定クラス
    /// </summary>
    public sealed class ColorThemeSetting
    {
        #region private field
        private ColorModel _colorModelBlue;            // 青テーマ設定
        private ColorModel _colorModelWhite;	        // 白テーマ設定
        #endregion
        #region constructor
        /// <summary>
        /// カラーテーマ設定クラスコンストラクタ
        /// </summary>
        public ColorThemeSetting()
        {
            _colorModelBlue = new ColorModel();
            _colorModelBlue.ID = 0;
            _colorModelBlue.ResetColor();

            // With FxType 2 the white model stays null, so ID 1 reads as blue and writes to ID 1
            // are ignored.
            if (SystemSetting.FxType != 2)
            {
                _colorModelWhite = new ColorModel();
                _colorModelWhite.ID = 1;
                _colorModelWhite.ResetColor();
            }
        }
        #endregion
        #region property
        /// <summary>
        /// ID指定カラーモデル取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ColorModel this[int id]
        {
            get
            {
                // Matches against each model's ID field, so a model assigned with a different ID
                // is found only under that ID.
                if (id == _colorModelBlue.ID)
                {
                    return _colorModelBlue;
                }
                else if (_colorModelWhite != null && id == _colorModelWhite.ID)
                {
                    return _colorModelWhite;
                }
                else
                {
                    return _colorModelBlue;
                }
            }
            set
            {
                // An ID that matches neither model leaves both unchanged.
                if (id == _colorModelBlue.ID) _colorModelBlue = value;
                else if (_colorModelWhite != null && id == _colorModelWhite.ID) _colorModelWhite = value;
            }
        }
        /// <summary>
        /// 青テーマ設定
        /// </summary>
        public ColorModel BlueTheme
        {
            get { return _colorModelBlue; }
            set { _colorModelBlue = value; }
        }
        /// <summary>
        /// 白テーマ設定
        /// </summary>
        public ColorModel WhiteTheme
        {
            get { return _colorModelWhite; }
            set { _colorModelWhite = value; }
        }
        #endregion
    }
}
