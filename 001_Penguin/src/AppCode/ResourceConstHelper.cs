namespace Penguin.AppCode
{
    /// <summary>
    /// Resource keys of the rate and rate-difference panel's buttons. The texts are not in the
    /// source tree, so each key's value is its own name.
    /// </summary>
    public class ResourceConstHelper
    {
        public static readonly ResourceConstHelper Instance = new ResourceConstHelper();

        public string btnSpecRate { get { return "btnSpecRate"; } }
        public string btnSpecRatePip { get { return "btnSpecRatePip"; } }
        public string btnProfit { get { return "btnProfit"; } }
        public string btnStop { get { return "btnStop"; } }
    }
}
