/*
 * Shows a dialog that lists every workspace name followed by a localized "new workspace" entry, so
 * the user can choose where to insert. The dialog can also ask for a copy of a workspace through
 * the caller's TabBar. The constructor builds the controls, fills the texts and the list, then
 * applies the theme. Checking the copy box removes closed forms from all workspaces and enforces a
 * 64-form limit. After OK closes the dialog, callers read WorkspaceSeletedIndex and
 * IsCopyWorkspace, and TabBarRef must already be set whenever copying is possible.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using System.ComponentModel;

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.HRSFX002000;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX032000 = Penguin.Forms.HRSFX032000;
using ThemeGlobal = Penguin.AppCode.ThemeManager;
using Resource = Penguin.Properties.Resources;
#endregion Using Directives

namespace Penguin.Dialogs
{
	/// <summary>
	/// Insert destination workspace dialog
	/// </summary>
	public class HRSFX031004 : MasterDialog
	{
		#region Property & Local Constant & Private Variables
		/// <summary>
		/// Min height of this dialog
		/// </summary>
		private const int MINHEIGHT = 223;
		/// <summary>
		/// Min width of this dialog
		/// </summary>
		private const int MINWIDTH = 301;
		/// <summary>
		/// workspace copy name
		/// </summary>
		private string workspaceCopyName = Resource.BackUpToNewWorkspaceDefaultName;
		/// <summary>
		/// Tabbar reference
		/// </summary>
		private TabBar tabBarRef;

		#endregion Property & Local Constant & Private Variables

		#region Form Designer Variables
		private IContainer components;
		private Label labelTitle;
		private PCButton btnOK;
		private PCButton btnCancel;
		private CustomCheckbox checkBoxCreateACopy;
		private ListBox listBoxWorkspace;
		private Label lblInsertDestination;
		#endregion Form Designer Variables

		#region .Ctors

		/// <overloads>
		/// Initializes a new instance of <see cref="HRSFX031004" /> class.
		/// </overloads>
		/// <summary>
		/// Default constructor.
		/// </summary>
		public HRSFX031004()
		{
			// This must run first, because init and setupControlsEN write to the controls it
			// creates.
			this.InitializeComponent();

			this.init();

			this.setupControlsEN();
		}

		/// <summary>
		/// Initializes a new instance of <see cref="HRSFX031004" /> class.
		/// </summary>
		public HRSFX031004(string strMessage)
		{
			this.workspaceCopyName = Resource.BackUpToNewWorkspaceDefaultName;
			this.InitializeComponent();
			this.init();
			this.setupControlsEN();
		}


		#endregion .Ctors

		/// <summary>
		/// tabbar
		/// </summary>
		public TabBar TabBarRef
		{
			get { return this.tabBarRef; }
			set { this.tabBarRef = value; }
		}

		/// <summary>
		/// create workspace copy or not, which default value is false
		/// </summary>
		public bool IsCopyWorkspace
		{
			get { return checkBoxCreateACopy.Checked; }
		}

		/// <summary>
		/// sets new workspace copy name
		/// </summary>
		public string NewCopyWorkSpaceName
		{
			set
			{
				// The name is read only when OK is pressed with the copy box checked; until then
				// the resource default stays.
				this.workspaceCopyName = value;
			}
		}

		/// <summary>
		/// sets whether the copy option is enabled
		/// </summary>
		public bool Copyable
		{
			set
			{
				checkBoxCreateACopy.Enabled = value;
			}
		}

		/// <summary>
		/// Initialize resx
		/// </summary>
		private void init()
		{
			// Resource
			ResourceManager resMangTXT = new ResourceManager(typeof(Penguin.Languages.HRSFX031004));
			btnCancel.Text = resMangTXT.GetString("BtnCancelText", this._culInfo);
			lblInsertDestination.Text = resMangTXT.GetString("LblInsertDestinationText", this._culInfo);
			labelTitle.Text = resMangTXT.GetString("LabelTitleText", this._culInfo);
			this.Text = resMangTXT.GetString("FormTitleText", this._culInfo);
			checkBoxCreateACopy.Text = resMangTXT.GetString("CheckBoxCreateACopyText", this._culInfo);

			// Items follow the order of Workspace.Workspaces, so index i maps to Workspaces[i].
			// The entry appended next sits at index Count: with 3 workspaces, indices 0–2 are
			// workspaces and 3 is the new entry.
			for (int i = 0; i < Workspace.Workspaces.Count; i++)
			{
				listBoxWorkspace.Items.Add(Workspace.Workspaces[i].Name);
			}
			listBoxWorkspace.Items.Add(resMangTXT.GetString("NewWorkspaceMessageText", this._culInfo));
			// Index 0 always exists, because the new-workspace entry is added even when there are
			// no workspaces.
			listBoxWorkspace.SelectedIndex = 0;
		}

		/// <summary>
		/// Gets the selected workspace index
		/// </summary>
		/// <remark>
		/// The index includes the new workspace option. 
		/// </remark>
		public int WorkspaceSeletedIndex
		{
			get
			{
				// Compare this index with Workspace.Workspaces.Count to tell the new-workspace
				// entry from an existing workspace.
				return listBoxWorkspace.SelectedIndex;
			}
		}

		/// <summary>
		/// Sets the form theme
		/// </summary>
		protected override void setupControlsEN()
		{
			this.BackColor = ThemeGlobal.GetCurrent().DialogBackColor;
			labelTitle.ForeColor = lblInsertDestination.ForeColor = checkBoxCreateACopy.ForeColor = ThemeGlobal.GetCurrent().ControlForeColor;
			labelTitle.Font = lblInsertDestination.Font = checkBoxCreateACopy.Font = ThemeGlobal.GetCurrent().EnglishFont;

			btnCancel.EnableFocus = true;
			btnOK.EnableFocus = true;
		}

		/// <summary>
		/// CLose dialog box
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Create workspace copy and close dialog box
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			//Handle CopyWorkSpace            
			if (this.IsCopyWorkspace)
			{
				Cursor currentCursor = this.Cursor;
				this.Cursor = Cursors.WaitCursor;
				// tabBarRef has to be assigned through TabBarRef before the user can reach this
				// point with the box checked.
				this.tabBarRef.CopyWorkspace(this.workspaceCopyName);
				this.Cursor = currentCursor;
			}
			// Setting DialogResult on a modal form closes it, so callers see OK only after any
			// copy has finished.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Handles the OnResize event of this dialog.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// OnResize can run before InitializeComponent has created the controls, so each group
			// is guarded.
			if (this.btnOK != null)
			{
				// The two buttons are centred with a 10 px gap. With a width of 295 and 75 px
				// buttons, (295-75-75-10)/2 = 67, so OK sits at 67 and Cancel at 152.
				int nLeft = (this.DisplayRectangle.Width - this.btnOK.Width - this.btnCancel.Width - 10) / 2;
				this.btnOK.Left = nLeft;
				this.btnCancel.Left = nLeft + this.btnOK.Width + 10;

				// The buttons are bottom-aligned 10 px above the edge: 230-21-10 = 199 for the
				// default client height.
				int nTop = this.DisplayRectangle.Height - this.btnOK.Height - 10;
				this.btnOK.Top = nTop;
				this.btnCancel.Top = nTop;
			}
			if (this.labelTitle != null)
			{
				this.labelTitle.Top = 10;
				this.labelTitle.Left = this.DisplayRectangle.Left + 10;
				this.labelTitle.Width = this.DisplayRectangle.Width - 20;
				// This stretches the title label to the inner width and leaves 50 px at the
				// bottom, for example 180 px at a height of 230.
				this.labelTitle.Height = this.DisplayRectangle.Height - 50;
			}
		}

		/// <summary>
		/// change TabIndex
		/// </summary>
		/// <param name="isOk"></param>
		public void FocusButton(bool isOk)
		{
			if (isOk)
			{
				// The button with the lower TabIndex comes first in the tab order, so this chooses
				// which of the two is reached first.
				this.btnOK.TabIndex = 3;
				this.btnCancel.TabIndex = 5;
			} else
			{
				this.btnOK.TabIndex = 5;
				this.btnCancel.TabIndex = 3;
			}
		}

		#region Drawing Methods

		/// <summary>
		/// Handles the OnPaint event of this dialog.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// The border is inset by 5 px and stops 35 px above the bottom, which keeps the
			// buttons at y=199 outside it (the bottom edge is 195 when the height is 230).
			Rectangle rcClient = new Rectangle(5, 5, this.DisplayRectangle.Width - 10, this.DisplayRectangle.Height - 40);
			e.Graphics.DrawRectangle(new Pen(ThemeGlobal.GetCurrent().ControlBorderColor, 1F), rcClient);
		}

		#endregion Drawing Methods

		#region Event Handles

		/// <summary>
		/// Control and set this form's location in screen.
		/// </summary>
		private void HRSFX031004_Load(object sender, EventArgs e)
		{
			//This dialog must be located in screen!
			Penguin.Forms.HRSFX002000.MakeValidFormLocation(this);
			checkBoxCreateACopy.CheckedChanged += new EventHandler(CheckBoxCreateACopy_CheckedChanged);
		}

		/// <summary>
		/// check form number
		/// </summary>
		private void CheckBoxCreateACopy_CheckedChanged(object sender, EventArgs e)
		{
			// Only checking the box runs the limit check; unchecking does nothing.
			if (checkBoxCreateACopy.Checked)
			{
				int totalForm = 0;
				int currentWorkSpaceFormCount = 0;
				//remove closed forms
				for (int j = 0; j < Workspace.Workspaces.Count; j++)
				{
					Workspace wp = Workspace.Workspaces[j];
					// The loop walks backwards so that removing entry i leaves the indices still
					// to be visited unchanged.
					for (int i = wp.HRSFX032000Collection.Count - 1; i >= 0; i--)
					{
						HRSFX032000 hrsfx032000 = wp.HRSFX032000Collection[i];
						if (hrsfx032000.FormState == (int)HRSFX032000.FormStates.Closed)
						{
							wp.HRSFX032000Collection.Remove(hrsfx032000);
							// This removes the entry at the same index from the second collection,
							// which relies on both collections being aligned by index.
							wp.Form032000Collection.RemoveAt(i);
						} else
						{
							totalForm++;
							// This is a reference comparison: only the exact current workspace
							// instance counts here.
							if ((object)wp == (object)Workspace.Current)
							{
								currentWorkSpaceFormCount++;
							}
						}
					}
				}

				// show massage when total number over 64
				if (totalForm + currentWorkSpaceFormCount > 64)
				{
					ResourceManager resMsg = new ResourceManager(typeof(CMMSG));
					ResourceManager resTxt = new ResourceManager(typeof(Penguin.Languages.CMTXT));
					CommonUtility.ShowMessage(string.Format(resMsg.GetString("HRST601446_E", Workspace.Parent.Culture), Environment.NewLine), resTxt.GetString("Information", Workspace.Parent.Culture), string.Format(resMsg.GetString("CustomMassage1", Workspace.Parent.Culture), Environment.NewLine), this);
					// Clearing the box raises CheckedChanged again, but that call exits at the
					// Checked test.
					checkBoxCreateACopy.Checked = false;
				}
			}
		}
		#endregion Event Handles

		#region Dispose
		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The container is disposed only when disposing managed resources and only if it
				// was created.
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}


		#endregion Dispose

		#region Designer

		#region Private Methods

		#region InitializeComponent

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.btnOK = new Penguin.Controls.Components.PCButton();
			this.btnCancel = new Penguin.Controls.Components.PCButton();
			this.checkBoxCreateACopy = new Penguin.Controls.CustomCheckbox();
			this.listBoxWorkspace = new System.Windows.Forms.ListBox();
			this.lblInsertDestination = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(10, 9);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(52, 12);
			this.labelTitle.TabIndex = 1;
			this.labelTitle.Text = "labelTitle";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.Location = new System.Drawing.Point(127, 197);
			this.btnOK.Name = "btnOK";
			this.btnOK.ReadOnly = false;
			this.btnOK.Size = new System.Drawing.Size(75, 21);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OKo";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(208, 197);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ReadOnly = false;
			this.btnCancel.Size = new System.Drawing.Size(75, 21);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "BtnCancelText";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// checkBoxCreateACopy
			// 
			this.checkBoxCreateACopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.checkBoxCreateACopy.AutoSize = true;
			this.checkBoxCreateACopy.DisableForeColor = System.Drawing.Color.Empty;
			this.checkBoxCreateACopy.Location = new System.Drawing.Point(12, 175);
			this.checkBoxCreateACopy.Name = "checkBoxCreateACopy";
			this.checkBoxCreateACopy.Size = new System.Drawing.Size(96, 16);
			this.checkBoxCreateACopy.TabIndex = 6;
			this.checkBoxCreateACopy.Text = "CreateACopyText";
			this.checkBoxCreateACopy.UseVisualStyleBackColor = true;
			// 
			// listBoxWorkspace
			// 
			this.listBoxWorkspace.FormattingEnabled = true;
			this.listBoxWorkspace.ItemHeight = 12;
			this.listBoxWorkspace.Location = new System.Drawing.Point(12, 57);
			this.listBoxWorkspace.Name = "listBoxWorkspace";
			this.listBoxWorkspace.Size = new System.Drawing.Size(271, 112);
			this.listBoxWorkspace.TabIndex = 7;
			// 
			// lblInsertDestination
			// 
			this.lblInsertDestination.AutoSize = true;
			this.lblInsertDestination.Location = new System.Drawing.Point(10, 33);
			this.lblInsertDestination.Name = "lblInsertDestination";
			this.lblInsertDestination.Size = new System.Drawing.Size(104, 12);
			this.lblInsertDestination.TabIndex = 8;
			this.lblInsertDestination.Text = "lblInsertDestination";
			this.lblInsertDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HRSFX031004
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(295, 230);
			this.Controls.Add(this.lblInsertDestination);
			this.Controls.Add(this.listBoxWorkspace);
			this.Controls.Add(this.checkBoxCreateACopy);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.DetachedSizeForShowDialog = new System.Drawing.Size(301, 258);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.LocationForShowDialog = new System.Drawing.Point(15, 15);
			this.Name = "HRSFX031004";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "HRSFX031004";
			this.Load += new System.EventHandler(this.HRSFX031004_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion InitializeComponent
		#endregion Private Methods
		#endregion Designer
	}
}
