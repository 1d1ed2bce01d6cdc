namespace Penguin.Forms
{
    /// <summary>
    /// Values of MasterForm.FormState. A form that has never been opened holds 0.
    /// </summary>
    public static class FormState
    {
        public const int Open = 1;
        public const int Close = 2;
    }
}
