/*
 * Shows a modal dialog with two checkboxes, both checked by default, and an OK button that closes
 * it with DialogResult.OK, after which callers read the two boolean properties. The constructor
 * builds the controls, applies theme colors, font and localized texts, then wires the border
 * painting and the OK handler.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.Components;
using Penguin.Languages;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Dialogs
{
    public partial class ApplyTemplateSetting : MasterDialog
    {

        /// <summary>
        /// Returns the checkbox state as is, so true means the box is checked.
        /// </summary>
        public bool IsNotApplyCurrency
        {
            get
            {
                return chkApplyCurrencyPair.Checked;
            }
        }

        public bool IsNotApplyFootType
        {
            get
            {
                return chkApplyFootType.Checked;
            }
        }

        public ApplyTemplateSetting()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to the controls that call
            // creates.
            this.setupControlsEN();

            this.chkApplyFootType.Checked = true;
            this.chkApplyCurrencyPair.Checked = true;

            this.pnContent.Paint += PnContent_Paint;

            btnOK.Click += BtnOK_Click;

        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void PnContent_Paint(object sender, PaintEventArgs e)
        {
            CommonUtility.DrawBorder(sender, e);
        }

        protected override void setupControlsEN()
        {
            ResourceManager resources = new ResourceManager(typeof(HRSFX032000));

            //--- Backcolors ----------------------
            BackColor = ThemeStore.GetInstance().BackColor;

            lblHeader.ForeColor = this.chkApplyCurrencyPair.ForeColor = this.chkApplyFootType.ForeColor = ThemeStore.GetInstance().TextColor;
            lblHeader.Font = chkApplyCurrencyPair.Font = chkApplyFootType.Font = ThemeStore.GetInstance().BaseFont;
            //--- Text ----------------------------
            this.Text = resources.GetString(js.bta(151448), Workspace.Parent.Culture);
            lblHeader.Text = resources.GetString(js.bta(151143), Workspace.Parent.Culture);
            this.chkApplyCurrencyPair.Text = resources.GetString(js.bta(151135), Workspace.Parent.Culture);
            this.chkApplyFootType.Text = resources.GetString(js.bta(151100), Workspace.Parent.Culture);

            btnOK.Text = resources.GetString(js.bta(151280), Workspace.Parent.Culture);
            btnOK.EnableFocus = true;
        }
    }
}
