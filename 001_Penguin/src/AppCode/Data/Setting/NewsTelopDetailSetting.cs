using System.Drawing;

namespace Penguin.AppCode.Data.Setting
{
  /// <summary>
  /// Position and size of the news detail window opened from the news ticker.
  /// </summary>
  public class NewsTelopDetailSetting
  {
    public Point Location { get; set; }

    public Size NewsDetailSize { get; set; }
  }
}
