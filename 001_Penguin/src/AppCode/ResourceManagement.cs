namespace Penguin.AppCode
{
    /// <summary>
    /// Builds the resource ids of the news screen from a message type, a form id, a resource type
    /// and a sequence number, joined with ':'. The parts are not in the source tree, so each
    /// constant's value is its own name. Without a sequence it gives the screen's lists instead:
    /// the delivery-source combos (ProgramConstants.NewsSourceCombos, one group a server kind, separated by ':') and the
    /// vendors as "id,name" lines (ProgramConstants.NewsVendors).
    /// </summary>
    public class ResourceManagement
    {
        public const string MESSAGE_TYPE_ST = "MESSAGE_TYPE_ST";
        public const string FORM_ID_26000 = "FORM_ID_26000";
        public const string RESOURCE_TYPE_TEXT = "RESOURCE_TYPE_TEXT";
        public const string RESOURCE_TYPE_TOOLTIP = "RESOURCE_TYPE_TOOLTIP";
        public const string RESOURCE_TYPE_COMBO = "RESOURCE_TYPE_COMBO";

        public static string fetchResourceId(string messageType, string formId, string resourceType, string sequence = "")
        {
            if (sequence.Length == 0 && formId == FORM_ID_26000)
            {
                if (resourceType == RESOURCE_TYPE_COMBO)
                {
                    return ProgramConstants.NewsSourceCombos.Replace(';', ':');
                }
                if (resourceType == RESOURCE_TYPE_TOOLTIP)
                {
                    return ProgramConstants.NewsVendors.Replace(';', '\n');
                }
            }
            return string.Join(":", messageType, formId, resourceType, sequence);
        }
    }
}
