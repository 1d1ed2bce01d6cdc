namespace Penguin.Forms
{
    public partial class HRSFX067002
    {
        /// <summary>
        /// A full-width space, which pads the lot unit text and the window title.
        /// </summary>
        private string m_SpaceCharacterFullSize = "\u3000";

        /// <summary>
        /// The window edges that WM_SIZING passes in LParam: width is Right minus Left, height
        /// Bottom minus Top.
        /// </summary>
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// The settling order of the settle buttons: BUY settles the sell positions, SELL the buy
        /// positions. The value is the side of the positions it closes (2 sell, 1 buy), which
        /// MakeAllCloseOrder, MakeDotenOrder and m_Side take, as in HRSFX067000/067001.
        /// </summary>
        private enum EOrderType
        {
            SELL = 1,
            BUY = 2
        }
    }
}
