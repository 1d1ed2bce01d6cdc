/*
 * Downloads a PDF from a URL into a per-user folder on a background worker, shows progress, and
 * opens the file when it is finished. The three-argument constructor sets the title, file name and
 * URL, loads the localized texts, and starts bgwDownload at once. DoWork runs off the UI thread:
 * it picks a file name that does not exist yet, checks the response content type, and copies the
 * body to disk in 65536-byte chunks while it reports a percent to ProgressChanged.
 * RunWorkerCompleted reads the DownloadResult left in e.Result. On success it opens the file and
 * closes with OK; on failure it shows an error dialog and closes with Cancel. The Cancel button
 * and closing the form both request cancellation, which the copy loop checks between reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using Penguin.Dialogs;
using Penguin.Forms;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;


namespace Penguin.Dialogs
{
    /// <summary>
    /// Class HRSFX007001
    /// </summary>
    public class HRSFX007001 : MasterDialog
    {
        #region CONST

        /// <summary>
        /// Size of the read buffer in DoWork, so each Read call returns at most 65536 bytes.
        /// </summary>
        private const int K64 = 65536;
        /// <summary>
        /// Extension added to the file name for the first candidate path only; the retry names
        /// build their suffix from other strings.
        /// </summary>
        private const string strExtensions = ".pdf";
        /// <summary>
        /// Subfolder added to strUser when HRSFX_Extension.GetVirtual() returns false.
        /// </summary>
        private const string strFolderName = "\\Downloads";
        private const string strEndLine = "\r\n";
        private const string Completed = "Completed";
        private const string Cancel = "Cancel_Button_Text";
        private const string ExtensionTitle = "ExtensionTitle";
        private const string TitleErr = "TitleErr";
        private const string Connectionerror = "Connectionerror";
        private const string IOerror = "IOerror";
        /// <summary>
        /// Compared with the response ContentType by exact string equality, so a header value
        /// carrying extra parameters takes the error branch.
        /// </summary>
        private const string ContentTypePDF = "application/pdf";
        private const string ContentTypeERR = "ContentTypeERR";

        #endregion

        #region MEMBER

        /// <summary>
        /// Bare file name from the constructor, with no folder and no extension; DoWork joins it
        /// with GetPath() and a suffix. The full path lives in DownloadResult.strFilePath.
        /// </summary>
        private string strFilePath ;
        private string strURL;
        /// <summary>
        /// Base directory for downloads, read from an environment variable; the three-argument
        /// constructor assigns it again before use.
        /// </summary>
        private string strUser = Environment.GetEnvironmentVariable(js.bta(158787));
        /// <summary>
        /// Source of the localized texts; every lookup passes _culInfo from the base dialog.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX001000));
        /// <summary>
        /// Text shown after the percent in lblLoadding; the constructor replaces it with a resource
        /// string.
        /// </summary>
        private string strLoaded = js.bta(158770);
        /// <summary>
        /// Title given to the error dialog in RunWorkerCompleted.
        /// </summary>
        private string strTitleERR = string.Empty;

        #endregion

        #region Private Class

        /// <summary>
        /// DownloadResult
        /// </summary>
        private class DownloadResult
       {      
           /// <summary>
           /// Becomes true only when Read returns 0 and no cancellation is pending after the pause.
           /// The cleanup at the end of DoWork and the success branch in RunWorkerCompleted both
           /// depend on it.
           /// </summary>
           public bool bIsComplete;
           /// <summary>
           /// Full target path. It is set before any network call, so the cleanup can delete a
           /// partial file after an error or a cancel.
           /// </summary>
           public string strFilePath;
           /// <summary>
           /// Text for the error dialog; left empty when the download succeeds or is cancelled.
           /// </summary>
           public string strErrorMessage;

           public DownloadResult()
           {
               bIsComplete = false;
               strFilePath = string.Empty;
               strErrorMessage = string.Empty;
           }
       }

        #endregion

        #region 3.Constructor
        /// <summary>
        /// HRSFX007001
        /// </summary>
        public HRSFX007001()
        {
            // Builds the controls only; no URL is set and the worker is not started.
            InitializeComponent();
        }

        /// <summary>
        /// HRSFX007001
        /// </summary>
        /// <param name="_Title"></param>
        /// <param name="_FileName"></param>
        /// <param name="_URL"></param>
        public HRSFX007001(string _Title,string _FileName, string _URL)
        {
            // Runs after the field initializers and gives the same fields their values again
            // before the controls exist.
            strUser = Environment.GetEnvironmentVariable(js.bta(158758));
            rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX001000));
            strLoaded = js.bta(158724);
            strTitleERR = string.Empty;
            
            InitializeComponent();
            //Title
            this.Text = _Title + rm.GetString(js.bta(158965), _culInfo); 
            // SET File name
            strFilePath = _FileName; 
            // Goes through the URL property into strURL, which DoWork reads on the worker thread.
            URL = _URL;

            //Init Value
            strLoaded = rm.GetString(js.bta(156072), _culInfo);
            // Label text before the first progress report arrives.
            lblLoadding.Text = js.bta(155696) + strLoaded;
            btnCancel.Text = rm.GetString(js.bta(155699),_culInfo);
            strTitleERR = rm.GetString(js.bta(170290),_culInfo);
            // Starts the download as soon as the dialog is constructed, before Load. URL and
            // strFilePath must be set above because DoWork reads them.
            bgwDownload.RunWorkerAsync();
        }
        #endregion

        #region 4.Private Method
        /// <summary>
        /// Set color Location Progress Bar
        /// </summary>
    private  void GetCenterForProgessBar()
        {
            // Centers the bar in pnlMain and puts the label 2 px left of it and 3 px below it.
            // Example: panel 358x100 and bar 312x16 give Top 50-8=42 and Left 179-156=23.
            this.pgbDownLoad.Top = pnlMain.Height / 2 - pgbDownLoad.Height / 2;
            this.pgbDownLoad.Left = pnlMain.Width / 2 - pgbDownLoad.Width / 2;
            this.lblLoadding.Left = pgbDownLoad.Left-2;
            this.lblLoadding.Top = pgbDownLoad.Top + pgbDownLoad.Height + 3;
        }

        /// <summary>
        /// GetPath
        /// </summary>
        private string GetPath()
        {
            // Chooses the base folder from GetVirtual(), creates it if missing, and returns it.
            // DoWork calls this once for each candidate path.
            string strPath = string.Empty;
            if(HRSFX_Extension.GetVirtual())
            {
                // The virtual case adds a different folder suffix to strUser.
                strPath = strUser + js.bta(170299);
            }
            else
            {
                strPath = strUser + strFolderName;
            }

            // Makes sure the folder exists so that creating the FileStream in DoWork does not fail
            // for a missing directory.
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            return strPath;
        }
    #endregion
        #region 5.Event
    private void HRSFX007001_Load(object sender, EventArgs e)
    {

        HRSFX002000.MakeValidFormLocation(this);
    }	  

        #region 5.1 Button Click
    private void btnCancel_Click(object sender, EventArgs e)
    {
        // The designer enables cancellation, so this passes. CancelAsync only sets
        // CancellationPending; the dialog closes later, when RunWorkerCompleted sees e.Cancelled.
        if (bgwDownload.WorkerSupportsCancellation)
        {
            bgwDownload.CancelAsync();
        }
    }
       #endregion

         #region 5.2 Background Worker

        /// <summary>
        /// Handles the DoWork event of the bgwDownload control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void bgwDownload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Both streams start as empty MemoryStreams so the finally block can dispose them even
            // when the request fails before the real streams are opened.
            Stream outStream = new MemoryStream();
            Stream inStream = new MemoryStream();
            DownloadResult downloadResult = new DownloadResult();
            // Byte counts are doubles so that the percent division in the loop is not integer
            // division.
            double iReceived = 0.0; // total bytes recived
            double iBytesTotal = 0.0; 
            // The result object is attached before any work and changed in place afterwards, so
            // RunWorkerCompleted gets it on every non-cancelled path.
            e.Result =  downloadResult;
            string strPath = Path.Combine(GetPath(), strFilePath + strExtensions); 
            
            // Check filename to avoid exception with temp files and call save as
            int saveFileTemp = 0;
            // Each retry recomputes the folder and adds a separator and the counter to the name.
            // Example: if the first name exists, counter 1 is tried, then 2, and so on until a
            // path does not exist.
            while (File.Exists(strPath))
            {
                saveFileTemp++;
                strPath = Path.Combine(GetPath(), strFilePath + js.bta(170495) + saveFileTemp.ToString() +js.bta(171389)); // file save extra .pdf
            }
            // The path is stored before the request so that the deletion at the end of DoWork
            // knows which file to remove.
            downloadResult.strFilePath = strPath;
            
            try
            {
                // An invalid URL throws here and is caught by the general Exception handler, so
                // its message goes straight to the error dialog.
                Uri fileUrl = new Uri(URL);
                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(fileUrl);
                // This first request is used only for its headers (content type and length); the
                // response is closed at once, and the body is fetched again through WebClient.
                HttpWebResponse webResponse = (HttpWebResponse)webrequest.GetResponse();
                webResponse.Close();
                if (webResponse.ContentType.Equals(ContentTypePDF))
                {
                    // Becomes the denominator of the progress percent.
                    iBytesTotal = webResponse.ContentLength; // Total Length
                    iReceived = 0.0;
                    WebClient myWebClient = new WebClient();
                    // Opens a second request for the body. The client is disposed at once, but the
                    // returned stream is read below and disposed in finally.
                    inStream = myWebClient.OpenRead(fileUrl);
                    myWebClient.Dispose();
                       
                    // FileMode.Create with FileShare.None holds the file exclusively while the
                    // chunks are written.
                    outStream = new FileStream(downloadResult.strFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
                    int iBytesSize = -1;
                    byte[] byBufffer = new byte[K64];
                    BackgroundWorker bworker = sender as BackgroundWorker;

                    while (true)
                    {// stop background if user click cancel
                        // Checked before each read, so a cancel takes effect after at most one
                        // more 65536-byte chunk.
                        if (bworker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        iBytesSize = inStream.Read(byBufffer, 0, byBufffer.Length);
                        if (iBytesSize == 0)
                        {//Few time for save file to show 100% result
                            Thread.Sleep(500);
                            // Checked again after the pause, so a cancel clicked during those 500
                            // ms still counts as a cancel and the file is deleted.
                            if (bworker.CancellationPending)
                            {//clicked cancel
                                e.Cancel = true;
                                downloadResult.bIsComplete = false;
                                break;
                            }
                            downloadResult.bIsComplete = true;
                            break;
                        }
                        outStream.Write(byBufffer, 0, iBytesSize); //Write to save
                        iReceived += iBytesSize;

                        // Example: 3,276,800 of 6,553,600 bytes gives 0.5, which is reported as
                        // 50; the cast to int cuts off any fraction.
                        double Adouble = iReceived / iBytesTotal;
                        // Report progress bar
                        bgwDownload.ReportProgress((int)(Adouble * 100));
                    }
                }
                else
                {
                    // With a wrong content type no file is created; only the localized message is
                    // stored.
                    downloadResult.strErrorMessage = rm.GetString(js.bta(171351),_culInfo); // only PDF
                }
            }
            catch (WebException ex)
            {
                // Network and HTTP failures from GetResponse, OpenRead or Read end up here; the
                // message is a localized prefix, a separator and the exception text.
                downloadResult.strErrorMessage = rm.GetString(js.bta(171334),_culInfo) + js.bta(171298) + ex.Message;
            }
            catch (IOException ex)
            {
                // File creation or write failures end up here, with the same prefix-and-separator
                // format.
                downloadResult.strErrorMessage = rm.GetString(js.bta(171289),_culInfo) + js.bta(171298) + ex.Message;
            }
            catch (Exception ex)
            {
                downloadResult.strErrorMessage = ex.Message;
            }
            finally
            {
                // Disposing outStream closes the file handle before the File.Delete below.
                outStream.Dispose();
                inStream.Dispose();
            }
            // delete the file if the download was not completed
            if (!downloadResult.bIsComplete && File.Exists(downloadResult.strFilePath))
            {
                // Removes the partial file after a cancel or an error. After a content-type
                // rejection the file was never created, so the Exists check fails and nothing is
                // deleted.
                File.Delete(downloadResult.strFilePath);
            }
        }

        /// <summary>
        /// Handles the ProgressChanged event of the bgwDownload control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
        private void bgwDownload_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Zero is skipped, so the label keeps its first text until real progress arrives.
            if (e.ProgressPercentage > 0)
            {
                this.pgbDownLoad.Value = e.ProgressPercentage;
                // Shows the percent, a separator and strLoaded, e.g. 50 followed by the loaded
                // text.
                this.lblLoadding.Text = e.ProgressPercentage.ToString() + js.bta(171416) + strLoaded;
            }
        }
        /// <summary>
        /// Handles the RunWorkerCompleted event of the bgwDownload control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void bgwDownload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // When DoWork set e.Cancel, reading e.Result would throw, so the handler has to return
            // before reaching it.
            if (e.Cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            //status complete
            DownloadResult result = e.Result as DownloadResult;
            if (result.bIsComplete)
            {
                // Opens the saved file with the shell's default handler for its extension.
                System.Diagnostics.Process.Start(result.strFilePath); // start process pdf inside window explorer
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Shows the stored message in a modal error dialog owned by this form, then closes
                // with Cancel.
                HRSFX031002 frmERR = new HRSFX031002();
                frmERR.Text = strTitleERR;
                frmERR.TextContent = result.strErrorMessage;
                frmERR.StartPosition = FormStartPosition.CenterParent;
                Penguin.Forms.HRSFX002000.MakeValidFormLocation(frmERR);
                frmERR.ShowDialog(this); // show error
                this.DialogResult = DialogResult.Cancel;            
            }
        }  
        #endregion
        #endregion

        #region Override method

        /// <summary>
        /// Override the OnPaint of Form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws the border and leaves 40 px at the bottom for the Cancel button. Example: a
            // 382x160 display area gives a 372x120 rectangle and a 366x108 panel at (9,9). The bar
            // is re-centered on every paint.
            Rectangle rect = new Rectangle(5, 5, this.DisplayRectangle.Width - 10, this.DisplayRectangle.Height - 40);
            e.Graphics.DrawRectangle(new Pen(Settings.BorderColor, 1), rect);
            pnlMain.Location = new Point(9, 9);
            pnlMain.Size = new Size(rect.Width - 6, rect.Height - 12);
            GetCenterForProgessBar();         
        }

        /// <summary>
        /// Setup language
        /// </summary>
        protected override void setupControlsEN()
        {
             // Only sets the background color; the texts come from the constructor.
             this.BackColor = Settings.BackGroundColor;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Closing the form also requests cancellation so the worker stops reading after its
            // current chunk.
            if (bgwDownload.WorkerSupportsCancellation)
            {
                bgwDownload.CancelAsync();
            }
        }
        #endregion

        #region Auto generated

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.pnlMain = new Penguin.Controls.CustomControl.CustomPanel();
          this.lblLoadding = new System.Windows.Forms.Label();
          this.pgbDownLoad = new System.Windows.Forms.ProgressBar();
          this.btnCancel = new Penguin.Controls.Components.PCButton();
          this.bgwDownload = new System.ComponentModel.BackgroundWorker();
          this.pnlMain.SuspendLayout();
          this.SuspendLayout();
          // 
          // pnlMain
          // 
          this.pnlMain.BackColor = System.Drawing.Color.White;
          this.pnlMain.Controls.Add(this.lblLoadding);
          this.pnlMain.Controls.Add(this.pgbDownLoad);
          this.pnlMain.Location = new System.Drawing.Point(12, 12);
          this.pnlMain.Name = "pnlMain";
          this.pnlMain.Size = new System.Drawing.Size(358, 100);
          this.pnlMain.TabIndex = 1;
          // 
          // lblLoadding
          // 
          this.lblLoadding.AutoSize = true;
          this.lblLoadding.Location = new System.Drawing.Point(19, 61);
          this.lblLoadding.Name = "lblLoadding";
          this.lblLoadding.Size = new System.Drawing.Size(62, 12);
          this.lblLoadding.TabIndex = 1;
          this.lblLoadding.Text = "lblLoadding";
          // 
          // pgbDownLoad
          // 
          this.pgbDownLoad.Location = new System.Drawing.Point(21, 42);
          this.pgbDownLoad.Name = "pgbDownLoad";
          this.pgbDownLoad.Size = new System.Drawing.Size(312, 16);
          this.pgbDownLoad.TabIndex = 0;
          // 
          // btnCancel
          // 
          this.btnCancel.BackColor = System.Drawing.Color.Transparent;
          this.btnCancel.Location = new System.Drawing.Point(157, 135);
          this.btnCancel.Name = "btnCancel";
          this.btnCancel.ReadOnly = false;
          this.btnCancel.Size = new System.Drawing.Size(75, 23);
          this.btnCancel.TabIndex = 2;
          this.btnCancel.Text = "btnCancel";
          this.btnCancel.UseVisualStyleBackColor = true;
          this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
          // 
          // bgwDownload
          // 
          this.bgwDownload.WorkerReportsProgress = true;
          this.bgwDownload.WorkerSupportsCancellation = true;
          this.bgwDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDownload_DoWork);
          this.bgwDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDownload_RunWorkerCompleted);
          this.bgwDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwDownload_ProgressChanged);
          // 
          // HRSFX007001
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.ClientSize = new System.Drawing.Size(382, 160);
          this.Controls.Add(this.btnCancel);
          this.Controls.Add(this.pnlMain);
          this.DetachedSizeForShowDialog = new System.Drawing.Size(388, 188);
          this.LocationForShowDialog = new System.Drawing.Point(15, 15);
          this.Name = "HRSFX007001";
          this.Text = "HRSFX007001";
          this.CancelButton = this.btnCancel;
          this.Load += new System.EventHandler(this.HRSFX007001_Load);
          this.pnlMain.ResumeLayout(false);
          this.pnlMain.PerformLayout();
          this.ResumeLayout(false);

      }

      #endregion
      private System.ComponentModel.IContainer components;
      private Penguin.Controls.CustomControl.CustomPanel pnlMain;
      private System.Windows.Forms.ProgressBar pgbDownLoad;
      private System.Windows.Forms.Label lblLoadding;
      private Penguin.Controls.Components.PCButton btnCancel;
      /// <summary>
      /// The designer turns on progress reporting and cancellation and wires DoWork,
      /// ProgressChanged and RunWorkerCompleted.
      /// </summary>
      private System.ComponentModel.BackgroundWorker bgwDownload;

      #endregion 

        #region Properties

      #region URL Setter
      /// <summary>
      /// url setter
      /// </summary>
      public string URL
      {
          // No validation happens here; DoWork parses the value with new Uri.
          set { strURL = value; }
          get { return strURL; }
      }
      #endregion 
        #endregion
    }
}
