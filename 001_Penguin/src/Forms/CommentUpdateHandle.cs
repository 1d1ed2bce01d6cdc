/*
 * Declares two delegates: one with no arguments and one taking two strings.
 */
namespace Penguin.Forms
{
    public delegate void CommentUpdateHandle();

    public delegate void ShowCommentUpdateHandle(string _cur, string _date);
}
