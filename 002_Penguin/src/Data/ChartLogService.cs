/*
 * Declares a PDBase subclass with only an empty constructor and no members.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class ChartLogService : PDBase
    {
        public ChartLogService()
        { }
    }

}
