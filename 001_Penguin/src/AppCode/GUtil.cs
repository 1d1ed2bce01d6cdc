using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Penguin.AppCode
{
    /// <summary>
    /// Form helpers of the history download dialog.
    /// </summary>
    public static class GUtil
    {
        /// <summary>
        /// Applies the form's own localized resources of the given culture to the form and to each
        /// of its controls, by their names. A form without its own resources keeps its texts.
        /// </summary>
        public static void Translate(Form form, CultureInfo culture)
        {
            if (form.GetType().Assembly.GetManifestResourceInfo(form.GetType().FullName + ".resources") == null)
            {
                return;
            }
            ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
            ApplyResources(resources, form.Controls, culture);
            resources.ApplyResources(form, "$this", culture);
        }

        private static void ApplyResources(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo culture)
        {
            foreach (Control control in controls)
            {
                resources.ApplyResources(control, control.Name, culture);
                ApplyResources(resources, control.Controls, culture);
            }
        }
    }
}
