namespace Penguin.Forms
{
    using Penguin.AppCode;
    using Penguin.AppCode.Chart;
    using Penguin.AppCode.SettingTemplate;
    using Penguin.Dialogs;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Comments とレートアラートの一覧フォームクラスです。
    /// Two tabs list the comments and the rate alerts of the chart settings. The selected entries
    /// can be edited (HRSFX032007 / HRSFX032006), deleted, or shown on the chart, which raises
    /// showCommentOnChart / showAlertOnChart with the entry's pair and date for the chart window
    /// that registered (HRSFX032000.RegEventCommentAlert). Deletions are told to every chart
    /// (-3 for comments, -4 with the deleted alerts).
    /// </summary>
    public class HRSFX032004 : MasterDialog
    {
        private const string DATE_FORMAT = "yyyy/MM/dd HH:mm";
        private readonly ResourceManager rm = new ResourceManager("Penguin.Languages.HRSFX032004", typeof(HRSFX032004).Assembly);

        private TabControl tabControl;
        private TabPage tabComment;
        private TabPage tabAlert;
        private ListView lvComment;
        private ListView lvAlert;
        private Penguin.Controls.Components.PCButton btnEdit;
        private Penguin.Controls.Components.PCButton btnDelete;
        private Penguin.Controls.Components.PCButton btnShowOnChart;
        private Penguin.Controls.Components.PCButton btnClose;

        public event ShowCommentUpdateHandle showCommentOnChart;
        public event ShowCommentUpdateHandle showAlertOnChart;

        /// <summary>
        /// Entry to select when the list opens.
        /// </summary>
        public CommentSetting SelectedComment { get; set; }
        public AlertSetting SelectedAlert { get; set; }

        public int TabSelectedIndex
        {
            get { return this.tabControl.SelectedIndex; }
            set { this.tabControl.SelectedIndex = Math.Min(value, this.tabControl.TabPages.Count - 1); }
        }

        public HRSFX032004()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Leaves only the alert list (the list opened from the rate screens).
        /// </summary>
        public void DisableCommentTab()
        {
            this.tabControl.TabPages.Remove(this.tabComment);
        }

        public void DisableButtonShowOnChart()
        {
            this.btnShowOnChart.Visible = false;
        }

        private bool IsCommentTab
        {
            get { return this.tabControl.SelectedTab == this.tabComment; }
        }

        private void HRSFX032004_Load(object sender, EventArgs e)
        {
            this.setupControlsEN();
            new CommentAlertSettingManager().EnsureLists();
            this.LoadLists();
            if (this.SelectedComment != null)
            {
                this.TabSelectedIndex = 0;
            }
            this.SelectItem(this.lvComment, this.SelectedComment);
            this.SelectItem(this.lvAlert, this.SelectedAlert);
        }

        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            CultureInfo info = this._culInfo ?? CultureInfo.CurrentUICulture;
            this.Text = this.rm.GetString("TITLE", info);
            this.tabComment.Text = this.rm.GetString("COMMENT", info);
            this.tabAlert.Text = this.rm.GetString("ALERT", info);
            this.lvComment.Columns[0].Text = this.rm.GetString("CURRENCYPAIR", info);
            this.lvComment.Columns[1].Text = this.rm.GetString("DATE", info);
            this.lvComment.Columns[2].Text = this.rm.GetString("RATE", info);
            this.lvComment.Columns[3].Text = this.rm.GetString("COMMENT", info);
            this.lvAlert.Columns[0].Text = this.rm.GetString("CURRENCYPAIR", info);
            this.lvAlert.Columns[1].Text = this.rm.GetString("BIDASK", info);
            this.lvAlert.Columns[2].Text = this.rm.GetString("RATE", info);
            this.lvAlert.Columns[3].Text = this.rm.GetString("ENABLE", info);
            this.btnEdit.Text = this.rm.GetString("EDIT", info);
            this.btnDelete.Text = this.rm.GetString("DELETE", info);
            this.btnShowOnChart.Text = this.rm.GetString("SHOWONCHART", info);
            this.btnClose.Text = this.rm.GetString("CLOSE", info);
        }

        private void LoadLists()
        {
            this.lvComment.Items.Clear();
            foreach (CommentSetting comment in PenguinApplicationSetting.Instance().Chart.CommentSettings)
            {
                ListViewItem item = new ListViewItem(new[] { comment.RateType, comment.DateComment.ToString(DATE_FORMAT), comment.RateValue, comment.CommentText });
                item.Tag = comment;
                this.lvComment.Items.Add(item);
            }
            this.lvAlert.Items.Clear();
            foreach (AlertSetting alert in PenguinApplicationSetting.Instance().Chart.AlertSettings)
            {
                ListViewItem item = new ListViewItem(new[] { alert.RateType, alert.BidAsk, alert.RateValue, alert.Enable ? "ON" : "OFF" });
                item.Tag = alert;
                this.lvAlert.Items.Add(item);
            }
        }

        private void SelectItem(ListView listView, object setting)
        {
            foreach (ListViewItem item in listView.Items)
            {
                item.Selected = setting != null && item.Tag == setting;
            }
        }

        private List<T> GetSelected<T>(ListView listView)
        {
            List<T> list = new List<T>();
            foreach (ListViewItem item in listView.SelectedItems)
            {
                list.Add((T)item.Tag);
            }
            return list;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.IsCommentTab)
            {
                List<CommentSetting> comments = this.GetSelected<CommentSetting>(this.lvComment);
                if (comments.Count == 0) return;
                using (HRSFX032007 dialog = new HRSFX032007(this))
                {
                    dialog.MODE = "EDIT";
                    dialog.ComSetObj = comments[0];
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.ShowDialog(this);
                }
            }
            else
            {
                List<AlertSetting> alerts = this.GetSelected<AlertSetting>(this.lvAlert);
                if (alerts.Count == 0) return;
                using (HRSFX032006 dialog = new HRSFX032006(this))
                {
                    dialog.Mode = HRSFX032006.MODES.Update;
                    dialog.AlertSetObj = alerts[0];
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.ShowDialog(this);
                }
            }
            this.LoadLists();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.IsCommentTab)
            {
                List<CommentSetting> comments = this.GetSelected<CommentSetting>(this.lvComment);
                if (comments.Count == 0) return;
                new CommentAlertSettingManager().DeleteComments(null, comments);
                EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -3, 0, 0, 0));
            }
            else
            {
                List<AlertSetting> alerts = this.GetSelected<AlertSetting>(this.lvAlert);
                if (alerts.Count == 0) return;
                new CommentAlertSettingManager().DeleteAlerts(alerts);
                EventCentral.GetInstance().FireEvent(alerts, new MouseEventArgs(MouseButtons.Left, -4, 0, 0, 0));
            }
            this.LoadLists();
        }

        private void btnShowOnChart_Click(object sender, EventArgs e)
        {
            if (this.IsCommentTab)
            {
                List<CommentSetting> comments = this.GetSelected<CommentSetting>(this.lvComment);
                if (comments.Count > 0 && this.showCommentOnChart != null)
                {
                    this.showCommentOnChart(comments[0].RateType, comments[0].DateComment.ToString(DATE_FORMAT));
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                List<AlertSetting> alerts = this.GetSelected<AlertSetting>(this.lvAlert);
                if (alerts.Count > 0 && this.showAlertOnChart != null)
                {
                    this.showAlertOnChart(alerts[0].RateType, string.Empty);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private static ListView CreateList()
        {
            ListView listView = new ListView();
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.Columns.Add(string.Empty, 90);
            listView.Columns.Add(string.Empty, 110);
            listView.Columns.Add(string.Empty, 80);
            listView.Columns.Add(string.Empty, 160);
            return listView;
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabComment = new TabPage();
            this.tabAlert = new TabPage();
            this.lvComment = CreateList();
            this.lvAlert = CreateList();
            this.btnEdit = new Penguin.Controls.Components.PCButton();
            this.btnDelete = new Penguin.Controls.Components.PCButton();
            this.btnShowOnChart = new Penguin.Controls.Components.PCButton();
            this.btnClose = new Penguin.Controls.Components.PCButton();
            this.SuspendLayout();
            this.tabComment.Name = "tabComment";
            this.tabComment.Controls.Add(this.lvComment);
            this.tabAlert.Name = "tabAlert";
            this.tabAlert.Controls.Add(this.lvAlert);
            this.tabControl.Location = new Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new Size(464, 250);
            this.tabControl.TabPages.Add(this.tabComment);
            this.tabControl.TabPages.Add(this.tabAlert);
            this.btnEdit.Location = new Point(8, 266);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(85, 23);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Location = new Point(99, 266);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(85, 23);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnShowOnChart.Location = new Point(190, 266);
            this.btnShowOnChart.Name = "btnShowOnChart";
            this.btnShowOnChart.Size = new Size(110, 23);
            this.btnShowOnChart.Click += new EventHandler(this.btnShowOnChart_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(387, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 23);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(480, 298);
            this.Controls.AddRange(new Control[] { this.tabControl, this.btnEdit, this.btnDelete, this.btnShowOnChart, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HRSFX032004";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.HRSFX032004_Load);
            this.ResumeLayout(false);
        }
    }
}
