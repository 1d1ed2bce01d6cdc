// Stand-in for System.Deployment.Application.ApplicationDeployment (ClickOnce), which Mono's
// System.Deployment lacks. The program counts as started from a ClickOnce link when it is given the
// activation URL (with its query, e.g. "...?ver=obrelin_post001&...") as a command-line argument;
// CurrentVersion is the version of the running program.
using System;
using System.Reflection;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private static ApplicationDeployment current;

        private ApplicationDeployment(Uri activationUri)
        {
            ActivationUri = activationUri;
            CurrentVersion = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
        }

        public static bool IsNetworkDeployed
        {
            get { return FindActivationUri() != null; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                Uri uri = FindActivationUri();
                if (uri == null)
                {
                    throw new InvalidOperationException("Application identity is not set.");
                }
                if (current == null || current.ActivationUri != uri)
                {
                    current = new ApplicationDeployment(uri);
                }
                return current;
            }
        }

        public Uri ActivationUri { get; private set; }

        public Version CurrentVersion { get; private set; }

        private static Uri FindActivationUri()
        {
            string[] args = Environment.GetCommandLineArgs();
            for (int i = 1; i < args.Length; i++)
            {
                Uri uri;
                if (Uri.TryCreate(args[i], UriKind.Absolute, out uri) && !uri.IsFile && uri.Query.Length > 1)
                {
                    return uri;
                }
            }
            return null;
        }
    }
}
