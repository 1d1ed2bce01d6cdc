namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Named texts of the chart's alert and comment objects. The texts are not in the source tree,
    /// so each name stands for its own text.
    /// </summary>
    public static class StringResource
    {
        public static string Get(string name)
        {
            return name;
        }
    }
}
