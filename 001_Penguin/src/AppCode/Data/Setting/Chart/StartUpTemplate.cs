namespace Penguin.AppCode.Data.Setting.Chart
{
    /// <summary>
    /// The template a chart window opens with: TabIndex is the window's slot among the charts of
    /// the workspaces, TemplateID the template it applies. Two entries are equal when they hold
    /// the same slot, so a slot keeps one entry.
    /// </summary>
    public class StartUpTemplate
    {
        public string TemplateID { get; set; }
        public int TabIndex { get; set; }

        public override bool Equals(object obj)
        {
            StartUpTemplate other = obj as StartUpTemplate;
            return other != null && other.TabIndex == TabIndex;
        }

        public override int GetHashCode()
        {
            return TabIndex;
        }
    }
}
