/*
 * Flags whose values match the Win32 RedrawWindow option bits, typed as uint so they combine with
 * bitwise OR.
 */
using System;

namespace Penguin.Controls
{
    [Flags]
    public enum RedrawWindowFlags : uint
    {
        Invalidate = 1,
        InternalPaint = 2,
        Erase = 4,
        Validate = 8,
        NoInternalPaint = 16,
        NoErase = 32,
        NoChildren = 64,
        AllChildren = 128,
        UpdateNow = 256,
        EraseNow = 512,
        Frame = 1024,
        NoFrame = 2048
    }
}
