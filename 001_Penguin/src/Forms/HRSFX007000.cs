using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;

namespace Penguin.Forms
{
    /// <summary>
    /// In-app browser of the one-time URL pages (bank account, deposit, agreement log, server-saved
    /// settings) and of the reports. Setting Url shows that page, also in a window that is already
    /// open; the title follows the page's own title.
    /// </summary>
    public class HRSFX007000 : MasterForm
    {
        private IContainer components = null;
        private WebBrowser wbrContent;
        private string _url = string.Empty;

        public HRSFX007000()
        {
            InitializeComponent();
            setupControlsEN();
        }

        /// <summary>
        /// Address of the page shown.
        /// </summary>
        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                wbrContent.Navigate(value);
            }
        }

        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.BackColor = ThemeStore.GetInstance().BackColor;
        }

        private void wbrContent_DocumentTitleChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(wbrContent.DocumentTitle))
            {
                this.Text = wbrContent.DocumentTitle;
            }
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
            wbrContent = new WebBrowser();
            SuspendLayout();
            // 
            // wbrContent
            // 
            wbrContent.Dock = DockStyle.Fill;
            wbrContent.Location = new Point(0, 0);
            wbrContent.MinimumSize = new Size(20, 20);
            wbrContent.Name = "wbrContent";
            wbrContent.ScriptErrorsSuppressed = true;
            wbrContent.Size = new Size(800, 600);
            wbrContent.TabIndex = 0;
            wbrContent.DocumentTitleChanged += new EventHandler(wbrContent_DocumentTitleChanged);
            // 
            // HRSFX007000
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new Size(800, 600);
            Controls.Add(wbrContent);
            Name = "HRSFX007000";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Show;
            Text = "HRSFX007000";
            ResumeLayout(false);
        }
    }
}
