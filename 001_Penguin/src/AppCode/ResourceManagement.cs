namespace Penguin.AppCode
{
    /// <summary>
    /// Builds the resource ids of the news screen from a message type, a form id, a resource type
    /// and a sequence number, joined with ':'. The parts are not in the source tree, so each
    /// constant's value is its own name.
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
            return string.Join(":", messageType, formId, resourceType, sequence);
        }
    }
}
