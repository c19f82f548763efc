/*
 * Shows one video search result and drives its download and conversion. The button caption doubles
 * as the state: Download runs Grab, which builds the file paths and starts a WorkerClass thread
 * registered in General._arrThreads; Cancel sets AbortThread; View File raises ViewFile. Worker
 * code reaches the UI through the public delegate fields and Invoke. ThreadFinished checks the
 * output file: a failed .mpg is retried as .avi by ConvertMedia running convertor.exe, whose exit
 * calls ThreadFinished again. A success saves the thumbnail locally and records the track.
 * DownloadCount reports +1 and -1 as jobs start and end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using System.IO;              //file streams
using System.Net;             //web client
using System.Threading;
using System.Diagnostics;     //Process()
using uTube_Grab_Manager.WorkingClasses;
using DevComponents.DotNetBar.Controls;

namespace uTube_Grab_Manager.UserControls
{
    public partial class ucSearchItem : UserControl
    {
        // declare delegates for the threads
        public DelegateThreadAborted _delegateThreadAborted;
        public DelegateUpdateProgressBarText _delegateUpdateProgressBarText;
        /// <summary>
        /// ConvertMedia invokes this with true when convertor.exe exits; ThreadFinished then judges
        /// success from the output file itself, not from the flag alone.
        /// </summary>
        public DelegateThreadFinished _delegateThreadFinished;
        public DelegateUpdateProgressBarValue _delegateUpdateProgressBarValue;

        /// <summary>
        /// Page address from the Url property; Grab works on a copy, so this field keeps the page
        /// address for a later Download click.
        /// </summary>
        string _url;
        /// <summary>
        /// Holds only the extension ".mpg" between the Download click and Grab, then the full
        /// folder\title.mpg path; the .avi retry rewrites it, and ViewFile and Tracks get whatever
        /// it holds last.
        /// </summary>
        string _outFile;
        /// <summary>
        /// Path of the downloaded .flv, folder\title.flv, kept because it is the input of the .avi
        /// retry.
        /// </summary>
        string _inFileName;

        /// <summary>
        /// Background restored by MouseLeaveOn, set through MyColor; left unset it is Color.Empty.
        /// </summary>
        private Color _color;

        #region Construction
        public ucSearchItem()
        {
            InitializeComponent();
            // Bound once here so any thread holding this control can pass them to Invoke and have
            // the bodies run on the UI thread.
            _delegateUpdateProgressBarValue = new DelegateUpdateProgressBarValue(UpdateProgressBarValue);
            _delegateThreadFinished = new DelegateThreadFinished(ThreadFinished);
            _delegateUpdateProgressBarText = new DelegateUpdateProgressBarText(UpdateProgressBarText);
            _delegateThreadAborted = new DelegateThreadAborted(ThreadAborted);
        }
        #endregion

        #region events and event handlers
        /// <summary>
        /// Raised with a null source: +1 when a download or its .avi retry starts, -1 when it
        /// finishes or is aborted.
        /// </summary>
        public void UpdateDownloadCount(object source, int _val)
        {
            // Invokes the delegates. 
            // This will update the main UI while we are running in separate thread
            if (DownloadCount != null)
            {
                DownloadCount(null, _val);
            }
        }

        public event ButtonEventHandler DownloadCount;


        /// <summary>
        /// Convert.ToInt16 rounds half to even, so 48.5 shows 48 and 49.5 shows 50; values outside
        /// the Int16 range throw OverflowException.
        /// </summary>
        void UpdateProgressBarValue(double _val)
        {
            // This will update the main UI while we are running in separate thread
            int _value = Convert.ToInt16(_val);
            progressBarX1.Value = _value;
        }


        void UpdateProgressBarText(string _val)
        {
            // This will update the main UI while we are running in separate thread
            progressBarX1.Text = _val;
        }


        #endregion

        // This will be used to trap an index to a thread in an array of threads
        public long ThreadIndex
        {
            get { return _index; }
            set { _index = value; }
        }


        /// <summary>
        /// Returns the row to idle: the caption goes back to Download so the next click starts a
        /// fresh Grab, and the running count drops by one.
        /// </summary>
        void ThreadAborted()
        {
            // This will update the main UI while we are running in separate thread
            btnDownload.Text = "Download";
            progressBarX1.Value = 0;
            progressBarX1.Text = "";
            UpdateDownloadCount(null, -1);
        }


        /// <summary>
        /// Runs on the UI thread via Invoke. The -1 is sent before any check, so it is sent even
        /// when this call goes on to start an .avi retry, which adds its own +1.
        /// </summary>
        void ThreadFinished(bool _success)
        {
            // This method is to notify the main UI when the worker thread finished
            try
            {

                // Invokes the delegates. 
                // This will update the main UI while we are running in separate thread
                UpdateDownloadCount(null, -1);

                // Set up front; the plain failure branch puts Download back, while an .avi retry
                // runs with the caption still View File.
                btnDownload.Text = "View File";

                // The flag passed in can be overridden: a missing or zero-byte output file counts
                // as failure even when the caller reported true, which is how the ConvertMedia
                // path, always passing true, is judged.
                FileInfo _fi = new FileInfo(_outFile);
                if (_fi.Exists)
                {
                    if (_fi.Length == 0)
                    {
                        _success = false;
                    }
                }
                else
                {
                    _success = false;
                }


                if (!_success)
                {
                    // check this, some downloads do not work
                    if (_fi.Exists) _fi.Delete();

                    // Only an .mpg target gets a retry: C:\v\clip.mpg becomes C:\v\clip.avi and
                    // ConvertMedia re-encodes the .flv. When that retry finishes, this method runs
                    // again with the .avi path, so a second failure takes the else branch and the
                    // chain ends.
                    if (_outFile.Substring(_outFile.Length - 4, 4) == ".mpg")
                    {
                        progressBarX1.Text = "Conversion Failed - trying diffent format";

                        _outFile = _outFile.Replace(".mpg", ".avi");
                        // The retry sends its own -1 when it finishes, so it counts as running.
                        UpdateDownloadCount(null, 1);
                        ConvertMedia _cm = new ConvertMedia();
                        _cm._inFile = _inFileName;
                        _cm._outFile = _outFile;
                        _cm._uc = this;
                        // The retry gets its own thread, but ConvertToAVI only starts the process
                        // and returns; completion comes from the process Exited event.
                        Thread _thr = new Thread(new ThreadStart(_cm.ConvertToAVI));
                        _thr.Start();
                    }
                    else
                    {
                        progressBarX1.Text = "Conversion Failed";
                        btnDownload.Text = "Download";

                    }

                }
                else
                {
                    // Done before recording the track so that picImage.ImageLocation, passed to
                    // Tracks.Add, holds the local copy instead of the remote address.
                    SaveImageToLocalFS();


                    progressBarX1.Text = "Conversion Succeeded";
                    WorkingClasses.Tracks.Add(Title, Duration, Category, Author, "", picImage.ImageLocation, _outFile, "");
                }

            }
            catch (Exception _e)
            {
                // Any failure here, such as an unreachable thumbnail address, is shown in a
                // message box instead of escaping the UI thread.
                MessageBox.Show(_e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #region file converter


        /// <summary>
        /// All three fields must be set before ConvertToAVI runs; _uc receives the progress text
        /// and the completion call through Invoke.
        /// </summary>
        public class ConvertMedia
        {
            public ucSearchItem _uc;

            public string _outFile = "";
            public string _inFile = "";

            public ConvertMedia() { }

            /// <summary>
            /// Runs on a worker thread, so the caption update goes through Invoke, which blocks
            /// until the UI thread has run it.
            /// </summary>
            public void ConvertToAVI()
            {
                _uc.Invoke(_uc._delegateUpdateProgressBarText, new object[] { "Converting to AVI" });

                Process p = new Process();
                // The quotes keep paths with spaces as single arguments, e.g. -i "C:\v\my
                // clip.flv" "C:\v\my clip.avi".
                p.StartInfo.Arguments = " -i \"" + _inFile + "\" \"" + _outFile + "\"";
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Resolved against the application folder, not the current directory.
                p.StartInfo.FileName = Application.StartupPath + @"\convertor.exe";
                // Without this Exited never fires, ThreadFinished is never called for the retry
                // and the download count stays raised.
                p.EnableRaisingEvents = true;
                p.Exited += new EventHandler(ffmpeg_Exited);
                p.ErrorDataReceived += new DataReceivedEventHandler(ffmpeg_ErrorDataReceived);

                p.Start();

            }

            private void ffmpeg_ErrorDataReceived(object sender, DataReceivedEventArgs e)
            {
            }


            /// <summary>
            /// Process raises Exited on a thread-pool thread, hence Invoke. It passes true whatever
            /// the exit code; ThreadFinished decides by the .avi file's existence and size.
            /// </summary>
            void ffmpeg_Exited(object sender, EventArgs e)
            {
                ((Process)sender).Dispose();
                _uc.Invoke(_uc._delegateThreadFinished, new object[] { true });
            }


        }


        #endregion

        // Worker Thread class
        public class WorkerClass
        {
            #region local variables

            /// <summary>
            /// Every field must be set before WorkerThreadFunction starts; they go unchanged into
            /// the Downloader constructor.
            /// </summary>
            public string _url;
            public string _folder;
            public string _inFileName;
            public bool _convert;
            public string _title;
            public string _outFile;

            /// <summary>
            /// Created unsignaled and reset again at each run, then handed to Downloader; this
            /// class only creates and resets them.
            /// </summary>
            private ManualResetEvent _eventStopThread;
            private ManualResetEvent _eventThreadStopped;

            public ucSearchItem frm;

            #endregion

            public WorkerClass()
            {
                _eventStopThread = new ManualResetEvent(false);
                _eventThreadStopped = new ManualResetEvent(false);
            }

            /// <summary>
            /// Thread entry point. Exceptions are caught and passed to General.ErrorHandler because
            /// Application.ThreadException covers only the UI thread, and an unhandled exception
            /// here would end the process.
            /// </summary>
            public void WorkerThreadFunction()
            {
                try
                {
                    _eventStopThread.Reset();
                    _eventThreadStopped.Reset();

                    Downloader dnLoader = new Downloader(_eventStopThread, _eventThreadStopped, frm, _url, _folder, _inFileName, _convert, _title, _outFile);
                    dnLoader.Run();
                }
                catch (Exception _e)
                {
                    General.ErrorHandler(_e);
                }

            }

        } // WorkerClass

        // Delegate definition
        public delegate void DelegateUpdateProgressBarValue(double _val);
        public delegate void DelegateUpdateProgressBarText(string _val);
        public delegate void DelegateThreadFinished(bool _success);
        public delegate void DelegateThreadAborted();
        public delegate void ButtonEventHandler(object source, int _val);

        private string convert(string url)
        {
            //get rid of any www
            url = url.Replace("www.youtube.com", "youtube.com");

            if (url.IndexOf("http://youtube.com/v/") >= 0)
            {
                url = url.Replace("http://youtube.com/v/", "http://youtube.com/watch?v=");
            }

            if (url.IndexOf("http://youtube.com/watch?v=") < 0)
            {
                url = "";
            }

            return url;

        }


        /// <summary>
        /// POSTs a fixed form body and returns the response text; any failure comes back as a
        /// string starting "Error: ", which GetuTubeTitle tests for instead of catching.
        /// </summary>
        private string getContent(string url)
        {
            // Retrieve the response headers for the request
            string content = "";
            try
            {
                string _postData = "where=46038";
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);
                myReq.Method = "POST";
                myReq.ContentLength = _postData.Length;
                myReq.ContentType = "application/x-www-form-urlencoded";
                StreamWriter stOut = new StreamWriter(myReq.GetRequestStream());
                stOut.Write(_postData);
                stOut.Close();

                HttpWebResponse myRes = (HttpWebResponse)myReq.GetResponse();
                StreamReader sr = new StreamReader(myRes.GetResponseStream());
                content = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception _e)
            {
                content = "Error: " + _e.Message;
            }

            return content;
        }

        /// <summary>
        /// Returns the cleaned title and, through ref url, the direct media address. When convert
        /// rejects the address both come back empty; when the fetch fails the title is empty and
        /// url keeps the normalized watch address.
        /// </summary>
        private string GetuTubeTitle(ref string url)
        {
            string divTitle = "";
            url = convert(url);

            if (url != "")
            {
                string _content = getContent(url);

                if (!_content.StartsWith("Error: "))
                {
                    int _beginIndex = 0;
                    int _endIndex = 0;

                    string _startParseTag = "/watch_fullscreen?";
                    string _endParseTag = ";";

                    // Takes the first /watch_fullscreen? link up to the next semicolon. If the tag
                    // is missing, IndexOf gives -1 and the next call throws
                    // ArgumentOutOfRangeException, which reaches Grab's catch.
                    _beginIndex = _content.IndexOf(_startParseTag, StringComparison.CurrentCultureIgnoreCase);
                    _endIndex = _content.IndexOf(_endParseTag, _beginIndex, StringComparison.CurrentCultureIgnoreCase);

                    string _parsed = "";
                    int _lenStart = _startParseTag.Length;

                    _parsed = _content.Substring(_beginIndex + _lenStart, _endIndex - (_beginIndex + _lenStart));
                    // Each piece runs from its key to the next '&', keeping the key and, for _l
                    // and _t, the leading '&', so the three join straight into the get_video
                    // query.
                    string vid = _parsed.Substring(_parsed.IndexOf("video_id"), _parsed.IndexOf("&", _parsed.IndexOf("video_id")) - _parsed.IndexOf("video_id"));
                    string _l = _parsed.Substring(_parsed.IndexOf("&l"), _parsed.IndexOf("&", _parsed.IndexOf("&l")+1) - _parsed.IndexOf("&l"));
                    string _t = _parsed.Substring(_parsed.IndexOf("&t"), _parsed.IndexOf("&", _parsed.IndexOf("&t")+1) - _parsed.IndexOf("&t"));
                    


                    divTitle = _parsed.Substring(_parsed.IndexOf("&title=") + 7);

                    // Drops the last character before the semicolon, the quote in the example
                    // above.
                    divTitle = divTitle.Substring(0, divTitle.Length - 1);

                    // These characters are not allowed in Windows file names and the title becomes
                    // part of the .flv and output paths; Grab then also applies
                    // General.RemoveIllegalCharacters.
                    divTitle = divTitle.Replace(@"\", " ");
                    divTitle = divTitle.Replace(@"/", " ");
                    divTitle = divTitle.Replace(@"'", " ");
                    divTitle = divTitle.Replace(@"(", " ");
                    divTitle = divTitle.Replace(@")", " ");
                    divTitle = divTitle.Replace(@"*", " ");
                    divTitle = divTitle.Replace(@"?", " ");
                    divTitle = divTitle.Replace("\"", " ");
                    divTitle = divTitle.Replace(@"<", " ");
                    divTitle = divTitle.Replace(@">", " ");
                    divTitle = divTitle.Replace(@"|", " ");

                    // Replaces the caller's watch address with the direct media address.
                    url = "http://youtube.com/get_video?" + vid + _l + _t;
                }
            }

            return divTitle;

        }


        /// <summary>
        /// Prepares paths and starts the download thread; _oFile is the output extension. Example:
        /// folder D:\Videos and title My Clip give D:\Videos\My Clip.flv and D:\Videos\My Clip.mpg.
        /// Returns false only when the user declines to overwrite; errors are shown and it still
        /// returns true.
        /// </summary>
        private bool Grab(string _oFile)
        {
            // This method is to start the worker thread
            try
            {
                progressBarX1.Text = "Starting download...";

                string _folder = DownloadLibrary.GetFolderName();

                string _url = this._url;
                // Works on a copy so this._url keeps the page address while the copy receives the
                // direct media address.
                string _title = GetuTubeTitle(ref _url);
                _title = General.RemoveIllegalCharacters(_title);

                _inFileName = _folder + "\\" + _title + ".flv";

                _outFile = _folder + "\\" + _title + _oFile;

                // A leftover .flv is deleted without asking, while an existing output file needs
                // the user's consent.
                if (File.Exists(_inFileName)) File.Delete(_inFileName);

                if (File.Exists(_outFile))
                {
                    if (MessageBox.Show("File already exists.  Overwrite?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
                }

                // Switched before the thread starts, so a second click reaches the Cancel branch
                // instead of starting another Grab.
                btnDownload.Text = "Cancel";
                OutFile = _outFile;

                // Create background worker thread
                WorkerClass w = new WorkerClass();
                w.frm = this;
                w._convert = true;
                w._inFileName = _inFileName;
                w._outFile = _outFile;
                w._folder = _folder;
                w._url = _url;
                w._title = _title;

                Thread t = new Thread(new ThreadStart(w.WorkerThreadFunction));

                // Registers the thread under the current counter, then increments it: counter 3
                // gives key 3 and ThreadIndex 3 and leaves the counter at 4.
                ThreadIndex = WorkingClasses.General._threadCounter;
                General.ThreadObjects _tObject = new General.ThreadObjects();
                _tObject._thread = t;
                _tObject._key = WorkingClasses.General._threadCounter;
                WorkingClasses.General._threadCounter++;
                WorkingClasses.General._arrThreads.Add(_tObject);

                t.Name = "uTube Grab Manager";
                t.Start();

                // Counted only after Start; if anything above throws, the catch skips this +1.
                UpdateDownloadCount(null, 1);

            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.ToString());
            }

            return true;
        }

        /// <summary>
        /// Reads at most 500000 bytes; ReadBytes stops early at end of stream, so a smaller image
        /// comes back whole and a larger one is cut at that size.
        /// </summary>
        private static byte[] GetBytesFromUrl(string url)
        {
            byte[] b;
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);
            WebResponse myResp = myReq.GetResponse();

            Stream stream = myResp.GetResponseStream();

            using (BinaryReader br = new BinaryReader(stream))
            {
                b = br.ReadBytes(500000);
                br.Close();
            }
            myResp.Close();

            return b;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file of the same name.
        /// </summary>
        private static void WriteBytesToFile(string fileName, byte[] content)
        {
            FileStream fs = new FileStream(fileName, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            try
            {
                w.Write(content);
            }
            finally
            {
                fs.Close();
                w.Close();
            }
        }


        /// <summary>
        /// Saves the thumbnail into an images folder beside OutFile and points picImage at the
        /// copy. The name joins date and time parts without padding, so hour 9 and minute 5
        /// contribute "95".
        /// </summary>
        private void SaveImageToLocalFS()
        {
            string s = "";
            s += DateTime.Now.Year.ToString();
            s += DateTime.Now.Month.ToString();
            s += DateTime.Now.Day.ToString();
            s += DateTime.Now.Hour.ToString();
            s += DateTime.Now.Minute.ToString();
            s += DateTime.Now.Second.ToString();
            s += DateTime.Now.Millisecond.ToString();

            FileInfo _f = new FileInfo(OutFile);
            string _dirName = _f.Directory.FullName;
            if (!Directory.Exists(_dirName + @"\images\")) Directory.CreateDirectory(_dirName + @"\images\");
            // Pic is read here, while picImage still holds the remote address; the next line
            // switches it to the local file.
            WriteBytesToFile(_dirName + @"\images\" + s + ".jpg", GetBytesFromUrl(Pic));
            picImage.ImageLocation = _dirName + @"\images\" + s + ".jpg";
        }


        #region properties

        /// <summary>
        /// Backing field for ThreadIndex: the counter value Grab registered this control's thread
        /// under, equal to its _key in General._arrThreads.
        /// </summary>
        long _index;
        public string OutFile
        {
            get { return _outFile; }
            set { _outFile = value; }
        }


        public ProgressBarX ProgBar
        {
            get { return progressBarX1; }
            set { progressBarX1 = value; }
        }

        /// <summary>
        /// Remote thumbnail address until a conversion succeeds, then the local copy's path.
        /// </summary>
        public string Pic
        {
            get { return picImage.ImageLocation; }
            set { picImage.ImageLocation = value; }
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
        public string Author
        {
            get { return lblAuthor.Text; }
            set { lblAuthor.Text = value; }
        }
        public string Category
        {
            get { return lblCategory.Text; }
            set { lblCategory.Text = value; }
        }
        public string Duration
        {
            get { return lblDuration.Text; }
            set { lblDuration.Text = value; }
        }
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        // event for button clicked to video (viewing the video)
        public delegate void ViewFileEventHandler(string _movieName);
        public event ViewFileEventHandler ViewFile;
        #endregion

        /// <summary>
        /// Set by the Cancel click and AbortDownload, cleared on each Download click; Downloader
        /// receives this control as frm.
        /// </summary>
        public bool AbortThread;
        public void AbortDownload()
        {
            AbortThread = true;
        }


        /// <summary>
        /// Captions must match exactly those set in Grab, ThreadAborted and ThreadFinished; any
        /// other caption makes a click do nothing.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (!uTube_Grab_Manager.WorkingClasses.General.ValidateLicense()) return;

            if (btnDownload.Text == "Download")
            {
                AbortThread = false;
                // Grab appends this extension to the title and then overwrites _outFile with the
                // full path.
                _outFile = ".mpg";
                Grab(_outFile);
            }
            else if (btnDownload.Text == "Cancel")
            {
                AbortThread = true;

            }
            else if (btnDownload.Text == "View File")
            {
                if (ViewFile != null)
                {
                    ViewFile(_outFile);
                }
            }

        }

        private void ucSearchItem_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        /// <summary>
        /// Every child's enter and leave handler calls the same pair of methods, so the row
        /// highlights as one item while the pointer moves between children.
        /// </summary>
        private void labelX1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void labelX2_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void labelX3_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void labelX4_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void lblDuration_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void lblTitle_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void lblAuthor_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void lblCategory_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void progressBarX1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void btnDownload_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void btnPlayPause_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void picImage_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void picImage_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX1_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX2_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX3_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void lblTitle_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void lblAuthor_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void lblCategory_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX4_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void lblDuration_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void progressBarX1_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void btnDownload_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void btnPlayPause_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        /// <summary>
        /// Read only when the pointer leaves, so a new value shows after the next MouseLeaveOn.
        /// </summary>
        public Color MyColor
        {
            get { return _color; }
            set { _color = value; }

        }

        /// <summary>
        /// Highlights the control and each of its nine labels; MouseLeaveOn undoes it, so a new
        /// label must be added to both.
        /// </summary>
        private void MouseEnterOn()
        {
            BackColor = SystemColors.Highlight;
            lblAuthor.BackColor = SystemColors.Highlight;
            lblCategory.BackColor = SystemColors.Highlight;
            lblDuration.BackColor = SystemColors.Highlight;
            lblTitle.BackColor = SystemColors.Highlight;

            lblAuthorCaption.BackColor = SystemColors.Highlight;
            lblCategoryCaption.BackColor = SystemColors.Highlight;
            lblLengthCaption.BackColor = SystemColors.Highlight;
            lblTitleCaption.BackColor = SystemColors.Highlight;


            lblLine.BackColor = SystemColors.Highlight;

            lblAuthor.ForeColor = SystemColors.HighlightText;
            lblCategory.ForeColor = SystemColors.HighlightText;
            lblDuration.ForeColor = SystemColors.HighlightText;
            lblTitle.ForeColor = SystemColors.HighlightText;

            lblAuthorCaption.ForeColor = SystemColors.HighlightText;
            lblCategoryCaption.ForeColor = SystemColors.HighlightText;
            lblLengthCaption.ForeColor = SystemColors.HighlightText;
            lblTitleCaption.ForeColor = SystemColors.HighlightText;

            lblLine.ForeColor = SystemColors.HighlightText;
        }

        /// <summary>
        /// Background returns to _color; value labels go back to black, caption labels and lblLine
        /// to the system control text color.
        /// </summary>
        private void MouseLeaveOn()
        {
            BackColor = _color;
            lblAuthor.BackColor = _color;
            lblCategory.BackColor = _color;
            lblDuration.BackColor = _color;
            lblTitle.BackColor = _color;
            lblLine.BackColor = _color;

            lblTitleCaption.BackColor = _color;
            lblLengthCaption.BackColor = _color;
            lblCategoryCaption.BackColor = _color;
            lblAuthorCaption.BackColor = _color;

            lblAuthor.ForeColor = Color.Black;
            lblCategory.ForeColor = Color.Black;
            lblDuration.ForeColor = Color.Black;
            lblTitle.ForeColor = Color.Black;
            lblLine.ForeColor = SystemColors.ControlText;

            lblTitleCaption.ForeColor = SystemColors.ControlText;
            lblLengthCaption.ForeColor = SystemColors.ControlText;
            lblCategoryCaption.ForeColor = SystemColors.ControlText;
            lblAuthorCaption.ForeColor = SystemColors.ControlText;

        }

        private void ucSearchItem_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

    }


}
