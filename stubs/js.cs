// Stand-in for the program's hidden string table (js.bta and the names that reach it).
// The real table is hidden and is not decoded: this stand-in returns the id as decimal text.
namespace Penguin
{
    public static class js
    {
        public static string bta(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
