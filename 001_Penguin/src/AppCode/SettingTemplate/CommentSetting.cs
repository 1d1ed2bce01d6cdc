using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Penguin.AppCode.SettingTemplate
{
    /// <summary>
    /// One chart comment: the pair (its text and symbol), the date and rate it is pinned to, the
    /// text, how it is shown (CommentType, the index of the type combo box) and its font. The
    /// colour is saved through FontColorArgb, since XmlSerializer cannot write a Color.
    /// </summary>
    [Serializable]
    public class CommentSetting
    {
        public int IDComment { get; set; }
        public string RateType { get; set; }
        public string RateSymbol { get; set; }
        public string RateValue { get; set; }
        public DateTime DateComment { get; set; }
        public string CommentText { get; set; }
        public int CommentType { get; set; }
        public float FontSize { get; set; } = 9f;

        [XmlIgnore]
        public Color FontColor { get; set; } = Color.White;

        public int FontColorArgb
        {
            get { return FontColor.ToArgb(); }
            set { FontColor = Color.FromArgb(value); }
        }
    }
}
