/*
 * Installer class marked with RunInstaller(true), so installation tools that scan the assembly
 * create and run it. Its uninstall step only hands over to the base Installer. The component
 * container made in the constructor is released when the installer is disposed with disposing set
 * to true.
 */
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Security.Permissions;

namespace Penguin
{
    /// <summary>
    /// Installer1
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        private IContainer components;

        /// <summary>
        /// Installer1
        /// </summary>
        public Installer1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Installer1
        /// </summary>
        [SecurityPermission(SecurityAction.Demand)]
        public override void Uninstall(IDictionary savedState)
        {

            base.Uninstall(savedState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

    }
}
