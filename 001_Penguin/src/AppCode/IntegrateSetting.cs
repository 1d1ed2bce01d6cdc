namespace Penguin.AppCode
{
    /// <summary>
    /// Edition flag of the order history; with 2 the selected currency cells take the
    /// re-price selection colour.
    /// </summary>
    public static class IntegrateSetting
    {
        public static int IntegrateInfo = 1;
    }
}
