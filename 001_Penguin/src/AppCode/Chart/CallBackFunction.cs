/*
 * Declares a callback delegate type that receives a sender object and EventArgs.
 */
using System;
using System.Drawing.Drawing2D;

namespace Penguin.AppCode.Chart
{
    public delegate void CallBackHandle(object sender, EventArgs args);
}
