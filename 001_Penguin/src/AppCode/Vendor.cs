using System.Globalization;

namespace Penguin.AppCode
{
    /// <summary>
    /// The news vendors and their names (ProgramConstants.NewsVendors: "id,name;id,name;...").
    /// </summary>
    public static class Vendor
    {
        /// <summary>
        /// The name of a vendor; empty for an unknown id.
        /// </summary>
        public static string GetName(int vendorId)
        {
            foreach (string entry in ProgramConstants.NewsVendors.Split(';'))
            {
                string[] pair = entry.Split(',');
                if (pair.Length == 2 && pair[0] == vendorId.ToString(CultureInfo.InvariantCulture))
                {
                    return pair[1];
                }
            }
            return string.Empty;
        }
    }
}
