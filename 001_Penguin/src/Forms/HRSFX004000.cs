/*
 * Shows two notification lists, each under its own header bar, and a WebBrowser below them that
 * shows the body of whichever entry is clicked. pListView1 is filled from
 * Notification.CustomerNotificationList and pListView2 from NotificationList. Clicking an item
 * clears the other list's selection and starts a BackgroundWorker that fetches the detail through
 * the Notification singleton. The completion handler writes the headline and message into the
 * browser only if that row is still selected. An EventCentral event carrying NOTIFY_ID_UPDATE
 * rebuilds both lists on the form's thread. Links inside the shown content never navigate the
 * browser itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using static Penguin.AppCode.Data.Workspace;
using Penguin.Controls;
using Penguin.Dialogs;
using Penguin.Languages;

namespace Penguin.Forms
{
    public class HRSFX004000 : MasterDialog
    {
        #region define
        /// <summary>
        /// True only while the lists are being rebuilt. Worker completions that arrive then are
        /// discarded, because their row index may refer to the old contents.
        /// </summary>
        private bool mIsUpdateList = false;
        /// <summary>
        /// Arrives in MouseEventArgs.Clicks of an EventCentral notification; a real click count
        /// never takes this negative value.
        /// </summary>
        public const int NOTIFY_ID_UPDATE = -100;
        private const int MINWIDTH = 441;
        private const int MINHEIGHT = 520;
        private const int WIDTHNOTIFICATION = 400;
        /// <summary>
        /// Height shared by both lists; the browser uses 5 pixels less.
        /// </summary>
        private const int HEIGHTNOTIFICATION = 140;
        /// <summary>
        /// Height of each header bar. Each list sits directly below its bar, and OnPaint extends
        /// the list frames upward by this amount.
        /// </summary>
        private const int HEIGHTPANEL = 26;
        #endregion
        #region member
        /// <summary>
        /// Rows added to pListView1 and pListView2, kept in the same order as their source
        /// InfomationDtos lists.
        /// </summary>
        private List<PListViewItem> _items1 = new List<PListViewItem>();
        private List<PListViewItem> _items2 = new List<PListViewItem>();
        private IContainer components;
        private PListView pListView1;
        private PListView pListView2;
        private ToolTip tt04;
        private Controls.Components.PCButton button1;
        private WebBrowser wbrInformationContent;
        /// <summary>
        /// Date pattern loaded from resources in setupControlsEN and used by
        /// AddItemTotableLayoutPanel1, which is why setup must run first.
        /// </summary>
        private string  _dateFormat = "";
        /// <summary>
        /// HTML line break placed between the headline, the separator and the message.
        /// </summary>
        private string _webCharNewLine = "<br/>";
        #endregion
        #region init form
        public HRSFX004000()
        {
            // setupControlsEN must come before AddItemTotableLayoutPanel1 because it loads
            // _dateFormat. The handler subscribed here is removed in OnClosed, so the EventCentral
            // instance does not keep calling into a closed form.
            InitializeComponent();
            Icon = null;
            setupControlsEN();
            AddItemTotableLayoutPanel1();
            this.AcceptButton = button1;
            button1.EnableFocus = true;
            EventCentral.GetInstance().NotifyHandler += HRSFX004000_NotifyHandler;
            Penguin.AppCode.Data.Collection.Notification.Instance().RestartGetNotification();

        }

        protected override void OnClosed(EventArgs e)
        {
            EventCentral.GetInstance().NotifyHandler -= HRSFX004000_NotifyHandler;
            base.OnClosed(e);
        }

        /// <summary>
        /// The EventArgs is cast to MouseEventArgs, so an event of another type throws here. Invoke
        /// runs the rebuild synchronously on the form's thread. Both views are cleared before
        /// refilling because AddItemTotableLayoutPanel1 only appends.
        /// </summary>
        void HRSFX004000_NotifyHandler(object _sender, EventArgs _event)
        {
            if (((MouseEventArgs)_event).Clicks == NOTIFY_ID_UPDATE)
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        mIsUpdateList = true;
                        pListView1.ClearItem();
                        pListView2.ClearItem();
                        AddItemTotableLayoutPanel1();
                        mIsUpdateList = false;
                    }));
            }

        }

        /// <summary>
        /// Builds the layout top to bottom from fixed offsets. With HEIGHTPANEL 26 and
        /// HEIGHTNOTIFICATION 140, header bar 1 sits at y=10 and pListView2 spans 36 to 176. Header
        /// bar 2 is at 181 and pListView1 spans 207 to 347. The browser starts at 352 with height
        /// 135, and button1 is at 502, centred. Widths are DisplayRectangle.Width - 20, giving
        /// 10-pixel margins.
        /// </summary>
        protected override void setupControlsEN()
        {
            this.Width = MINWIDTH;
            this.Height = MINHEIGHT;
            ResourceManager rm = new ResourceManager((typeof(Penguin.Languages.HRSFX004000)));
            _dateFormat = rm.GetString("PD9910", _culInfo);
            ResourceManager rm1 = new ResourceManager(typeof(CMTXT));

            MyPanelBar panelBar1 = new MyPanelBar();
            panelBar1.Enable3D = true;
            panelBar1.Location = new System.Drawing.Point(10, 10);
            panelBar1.Size = new System.Drawing.Size(this.DisplayRectangle.Width - 20, HEIGHTPANEL);
            panelBar1.BackColor = AppSetting.GetInstance().ColorSetting.SlightlyFadedGreen;
            this.Controls.Add(panelBar1);

            pListView2.Location = new System.Drawing.Point(10, 36);
            pListView2.Size = new System.Drawing.Size(panelBar1.Width, HEIGHTNOTIFICATION);
            pListView2.BackColor = System.Drawing.Color.White;

            Label label1 = new Label();
            label1.Width = pListView2.Width;
            label1.BackColor = Color.Transparent;
            label1.ForeColor = AppSetting.GetInstance().ColorSetting.BlackishGray;
            panelBar1.Controls.Add(label1);

            //Change text after languages changed
            this.Text = rm.GetString("PD9883", _culInfo);
            // When tooltips are off the text is set to empty, clearing anything shown before.
            if (Penguin.AppCode.Data.Workspace.TooltipVisible)
                tt04.SetToolTip(button1, rm.GetString("PD10161", _culInfo));
            else
                tt04.SetToolTip(button1, "");
            label1.Text = rm.GetString("PD9860", _culInfo);
            label1.Top = 8;
            label1.Left = 5;

            MyPanelBar panelBar2 = new MyPanelBar();
            panelBar2.Enable3D = true;
            panelBar2.Location = new System.Drawing.Point(10, 181);
            panelBar2.Size = new System.Drawing.Size(this.DisplayRectangle.Width - 20, HEIGHTPANEL);
            panelBar2.BackColor = AppSetting.GetInstance().ColorSetting.SlightlyFadedGreen;
            this.Controls.Add(panelBar2);

            Label label3 = new Label();
            label3.BackColor = Color.Transparent;
            label3.ForeColor = AppSetting.GetInstance().ColorSetting.BlackishGray;
            panelBar2.Controls.Add(label3);

            // The second header formats the logged-in customer's name into the resource pattern.
            label3.Text = String.Format(rm.GetString("PD9814", _culInfo), Penguin.Data.Login.LoginInstance().UserInfoDto.CustomerName);
            label3.Top = 8;
            label3.Left = 5;

            pListView1.Location = new System.Drawing.Point(10, panelBar2.Location.Y + HEIGHTPANEL);
            pListView1.Size = new System.Drawing.Size(this.DisplayRectangle.Width - 20, HEIGHTNOTIFICATION);
            pListView1.BackColor = System.Drawing.Color.White;

            wbrInformationContent.Location = new System.Drawing.Point(10, pListView1.Location.Y + HEIGHTNOTIFICATION + 5);
            wbrInformationContent.Size = new System.Drawing.Size(this.DisplayRectangle.Width - 20, HEIGHTNOTIFICATION - 5);
            
            label3.Width = pListView1.Width;
            this.BackColor = AppSetting.GetInstance().ColorSetting.PaleGray;
            button1.Text = rm1.GetString("PD8224", _culInfo);
            button1.Location = new System.Drawing.Point((this.DisplayRectangle.Width - button1.Width) / 2, wbrInformationContent.Location.Y + HEIGHTNOTIFICATION + 10);

            // Each list reports a click through a parameterless callback, so the handlers read
            // SelectedIndex from the list themselves.
            pListView1.MouseClickEvent = MouseClickEvent1;
            pListView2.MouseClickEvent = MouseClickEvent2;

            wbrInformationContent.DocumentCompleted += HtmlDocumentCompleted;
        }

        /// <summary>
        /// Handles a click in the important list. Flag 1 makes the worker call
        /// getCustomNotificationDetail. The row index is used directly on CustomerNotificationList,
        /// which works because rows were added in that list's order. Index -1 means nothing is
        /// selected, and no fetch starts.
        /// </summary>
        private void MouseClickEvent1()
        {
            NoticeText notice = new NoticeText();
            notice.Flag = 1;
            notice.ItemIndex = pListView1.SelectedIndex;

            pListView2.ResetSelection();

            if (pListView1.SelectedIndex != -1)
            {
                notice.InfoID = Notification.Instance().CustomerNotificationList.InfomationDtos[notice.ItemIndex].InfomationID;
                // A new worker starts on each click, so several can run at once and finish in any
                // order. The completion handler resolves this by comparing indices.
                BackgroundWorker b = new BackgroundWorker(); 
                b.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                b.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                b.RunWorkerAsync(notice);
            }
        }

        /// <summary>
        /// Runs off the UI thread and only fills the NoticeText passed in; no control is touched. A
        /// null detail leaves HeadLine and Message null. serviceCode, filled by the service call,
        /// travels to the completion handler in Result.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            NoticeText notice = e.Argument as NoticeText;
            if (notice == null)
            {
                return;
            }
            string serviceCode = string.Empty;
            if (notice.Flag == 1)
            {
                Penguin.Data.CustomerInformationDetailService detail = Notification.Instance().getCustomNotificationDetail(Penguin.Data.PDBase.Instance().SessionId, notice.InfoID, out serviceCode);
                if (detail != null)
                {
                    notice.HeadLine = detail.InfomationDto.HeadLine;
                    notice.Message = detail.InfomationContent;
                }
                else // If there is no notification contents
                {
                    notice.HeadLine = null;
                    notice.Message = null;
                }
            }
            else
            {
                Penguin.Data.CustomerInformationDetailService detail = Notification.Instance().getNotificationDetail(Penguin.Data.PDBase.Instance().SessionId, notice.InfoID, out serviceCode);
                if (detail != null)
                {
                    notice.HeadLine = detail.InfomationDto.HeadLine;
                    notice.Message = detail.InfomationContent;
                }
                else // If there is no notification contents
                {
                    notice.HeadLine = null;
                    notice.Message = null;
                }
            }
            notice.Result = serviceCode;
            e.Result = notice;    //Ket qua tra ve Result Nen use o ham RunWorkerCompleted
        }

        /// <summary>
        /// Runs on the UI thread. A status other than GlobalConstant.JSONSCCD replaces the message
        /// with a localized error text and keeps the headline. Content is shown only if the
        /// originating list still has the same row selected. For example, after clicking row 2 and
        /// then row 5, the reply for row 2 sees SelectedIndex 5 and is dropped. A null headline or
        /// message concatenates as an empty string.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (mIsUpdateList)
            {
                return;
            }
            NoticeText notice = e.Result as NoticeText;
            if (notice == null)
            {
                return;
            }
            if (notice.Result != GlobalConstant.JSONSCCD)
            {
                ResourceManager rm1 = new ResourceManager(typeof(Penguin.Languages.HRSFX004000));
                notice.Message = rm1.GetString("PD9781", _culInfo);
            }
            if (notice.Flag == 1)
            {
                if (pListView1.SelectedIndex == notice.ItemIndex)
                {
                    wbrInformationContent.DocumentText = notice.HeadLine + _webCharNewLine + "----------------------" + _webCharNewLine + notice.Message;
                }
            }
            else
            {
                if (pListView2.SelectedIndex == notice.ItemIndex)
                {
                    wbrInformationContent.DocumentText = notice.HeadLine + _webCharNewLine + "----------------------" + _webCharNewLine + notice.Message;
                }
            }
        }

        /// <summary>
        /// Assigning DocumentText loads about:blank, so that URL must pass. Every other navigation
        /// is cancelled. http, https and mailto URLs are first handed to Process.Start; other
        /// schemes are simply blocked.
        /// </summary>
        private void wbrInformationContent_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (!e.Url.ToString().Equals("about:blank", StringComparison.InvariantCultureIgnoreCase))
            {
                if (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps || e.Url.Scheme == Uri.UriSchemeMailto)
                {
                    System.Diagnostics.Process.Start(e.Url.ToString());
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reapplied after each load, because assigning DocumentText replaces the whole document
        /// along with any earlier body style.
        /// </summary>
        private void HtmlDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (wbrInformationContent.Document != null && wbrInformationContent.Document.Body != null)
            {
                wbrInformationContent.Document.Body.Style = "font-size: 9pt;font-family:ms gothic";
            }
        }

        /// <summary>
        /// Same flow as MouseClickEvent1 for the standard list. Flag 2 routes the worker to
        /// getNotificationDetail, and the ID is looked up in NotificationList.
        /// </summary>
        private void MouseClickEvent2()
        {
            NoticeText notice = new NoticeText();
            notice.Flag = 2;
            notice.ItemIndex = pListView2.SelectedIndex;

            pListView1.ResetSelection();

            if (pListView2.SelectedIndex != -1)
            {
                notice.InfoID = Notification.Instance().NotificationList.InfomationDtos[notice.ItemIndex].InfomationID;
                BackgroundWorker b = new BackgroundWorker();
                b.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                b.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                b.RunWorkerAsync(notice);
            }
        }

        /// <summary>
        /// Adds the notification items to the PListViews.
        /// </summary>
        public void AddItemTotableLayoutPanel1()
        {
            // Rows are added in source order, so a row's index equals its position in the matching
            // InfomationDtos list. A null CustomerNotificationList returns before either view is
            // filled, so pListView2 stays empty too. Nothing is cleared here, so callers that
            // refill must clear the views first.
            List<Penguin.Data.InformationDto> tempInformation = null;
            //This is important notebook
            if (Notification.Instance().CustomerNotificationList == null)
            {
                return;
            }
            else
            {
                tempInformation = Notification.Instance().CustomerNotificationList.InfomationDtos;
            }
            
            for (int i = 0; i < tempInformation.Count; i++)
            {
                PListViewItem item1 = new PListViewItem(FormatHelper.dateFormat(tempInformation[i].DisplayStartDateTime, _dateFormat), tempInformation[i].HeadLine, "");
                _items1.Add(item1);
                pListView1.AddItem(item1);
            }
            pListView1.SetStyleScrollBar();
            //This is normal notebook
            tempInformation = Notification.Instance().NotificationList.InfomationDtos;
            for (int j = 0; j < tempInformation.Count; j++)
            {
                PListViewItem item2 = new PListViewItem(FormatHelper.dateFormat(tempInformation[j].DisplayStartDateTime, _dateFormat), tempInformation[j].HeadLine, "");
                _items2.Add(item2);
                pListView2.AddItem(item2);
            }
            pListView2.SetStyleScrollBar();        
        }

        #endregion

        #region draw form
        /// <summary>
        /// Draws an outer frame and a 1-pixel frame around each list together with its header bar.
        /// For pListView1 at (10,207) with a 140-high client area, the frame starts at y = 207 - 1
        /// - 26 = 180 and is 167 high, enclosing header bar 2 at 181. The browser frame gets no
        /// header offset.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The frame is inset 5 pixels and ends 30 pixels above the bottom edge (5 + Height -
            // 35).
            System.Drawing.Rectangle form = new Rectangle(5, 5, this.DisplayRectangle.Width - 10, this.DisplayRectangle.Height - 35);
            Graphics gph = e.Graphics;
            gph.DrawRectangle(new System.Drawing.Pen(AppSetting.GetInstance().ColorSetting.LineGreen, 1), form);

            System.Drawing.Rectangle panel1 = pListView1.ClientRectangle;
            panel1.X = pListView1.Location.X - 1;
            panel1.Y = pListView1.Location.Y - 1 - HEIGHTPANEL;
            panel1.Width = panel1.Width + 1;
            panel1.Height = panel1.Height + 1 + HEIGHTPANEL;
            gph.DrawRectangle(new System.Drawing.Pen(AppSetting.GetInstance().ColorSetting.LineGreen, 1), panel1);


            System.Drawing.Rectangle panel2 = pListView2.ClientRectangle;
            panel2.X = pListView2.Location.X - 1;
            panel2.Y = pListView2.Location.Y - 1 - HEIGHTPANEL;
            panel2.Width = panel2.Width + 1;
            panel2.Height = panel2.Height + 1 + HEIGHTPANEL;
            gph.DrawRectangle(new System.Drawing.Pen(AppSetting.GetInstance().ColorSetting.LineGreen, 1), panel2);

            System.Drawing.Rectangle panel3 = wbrInformationContent.ClientRectangle;
            panel3.X = wbrInformationContent.Location.X - 1;
            panel3.Y = wbrInformationContent.Location.Y - 1;   
            panel3.Width = panel3.Width + 1;
            panel3.Height = panel3.Height + 1;            
            gph.DrawRectangle(new System.Drawing.Pen(AppSetting.GetInstance().ColorSetting.LineGreen, 1), panel3);

        }
        #endregion

        #region ev Close
        /// <summary>
        /// Request to close DialogNotice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void button1_Click(object sender, EventArgs e)
        {
            // Closing raises OnClosed, which removes the EventCentral subscription.
            Close();
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// setupControlsEN replaces the positions and sizes given here for the lists, the browser
        /// and the button. The browser's Navigating handler is attached here, before any content is
        /// loaded.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            pListView1 = new PListView();
            pListView2 = new PListView();
            tt04 = new ToolTip(components);
            button1 = new Controls.Components.PCButton();
            wbrInformationContent = new WebBrowser();
            SuspendLayout();
            // 
            // pListView1
            // 
            pListView1.Location = new Point(27, 131);
            pListView1.Margin = new Padding(0);
            pListView1.Name = "pListView1";
            pListView1.PreventUpdate = false;
            pListView1.Size = new Size(457, 88);
            pListView1.TabIndex = 14;
            // 
            // pListView2
            // 
            pListView2.Location = new Point(45, 11);
            pListView2.Name = "pListView2";
            pListView2.PreventUpdate = false;
            pListView2.Size = new Size(325, 101);
            pListView2.TabIndex = 15;
            // 
            // tt04
            // 
            tt04.ShowAlways = true;
            // 
            // button1
            // 
            button1.BackColor = Color.Transparent;
            button1.DialogResult = DialogResult.Cancel;
            button1.Location = new Point(199, 342);
            button1.Name = "button1";
            button1.ReadOnly = false;
            button1.Size = new Size(75, 21);
            button1.TabIndex = 17;
            button1.Text = "閉じる";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // wbrInformationContent
            // 
            wbrInformationContent.Location = new Point(209, 274);
            wbrInformationContent.Name = "wbrInformationContent";
            wbrInformationContent.Size = new Size(100, 19);
            wbrInformationContent.TabIndex = 18;
            wbrInformationContent.Navigating += new WebBrowserNavigatingEventHandler(wbrInformationContent_Navigating);
            // 
            // HRSFX004000
            // 
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSize = true;
            CancelButton = button1;
            ClientSize = new Size(502, 384);
            Controls.Add(wbrInformationContent);
            Controls.Add(button1);
            Controls.Add(pListView2);
            Controls.Add(pListView1);
            Name = "HRSFX004000";
            SizeGripStyle = SizeGripStyle.Show;
            Text = "お知らせ";
            ResumeLayout(false);
        }
    }
}
