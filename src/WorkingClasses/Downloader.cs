/*
 * Downloads one URL to a file on a worker thread and reports progress to a ucSearchItem control,
 * marshalling every update through Invoke onto the control's thread. Run streams the response into
 * inFileName in 32 KB chunks and stops early for shareware or when the control sets AbortThread.
 * It then either reports completion directly or starts an external converter, whose Exited event
 * reports completion instead. A run that throws nothing ends with either _delegateThreadAborted or
 * _delegateThreadFinished.
 */
using System;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;

namespace uTube_Grab_Manager.WorkingClasses
{
    public class Downloader
    {
        ManualResetEvent m_EventStop;
        ManualResetEvent m_EventStopped;
        uTube_Grab_Manager.UserControls.ucSearchItem m_form;

        string title;
        string url;
        string folder;
        string inFileName;
        string outFile;
        bool convert;
        /// <summary>
        /// Starts convertor.exe from the program folder with -target vcd and returns without
        /// waiting. Double quotes are stripped from both paths so each stays a single quoted
        /// argument. EnableRaisingEvents must be set before Start or Exited never fires.
        /// </summary>
        private void ConvertToMPEG(string _titleIn, string _titleOut)
        {
            m_form.Invoke(m_form._delegateUpdateProgressBarText, "Converting to MPG");
            System.Diagnostics.Process ffmpeg = new System.Diagnostics.Process();
            ffmpeg.StartInfo.Arguments = " -i \"" + _titleIn.Replace("\"", "") + "\" -target vcd \"" + _titleOut.Replace("\"", "") + "\"";
            ffmpeg.StartInfo.CreateNoWindow = true;
            ffmpeg.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            ffmpeg.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
            ffmpeg.EnableRaisingEvents = true;
            ffmpeg.Exited += new EventHandler(ffmpeg_Exited);
            ffmpeg.ErrorDataReceived += new DataReceivedEventHandler(ffmpeg_ErrorDataReceived);
            ffmpeg.Start();
        }
        void ffmpeg_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
        }
        /// <summary>
        /// Raised off the UI thread when the converter ends, so the finish notice goes through
        /// Invoke. It reports true whatever the exit code.
        /// </summary>
        void ffmpeg_Exited(object sender, EventArgs e)
        {
            ((Process)sender).Dispose();
            m_form.Invoke(m_form._delegateThreadFinished, true);
        }
        public Downloader(ManualResetEvent eventStop, ManualResetEvent eventStopped, uTube_Grab_Manager.UserControls.ucSearchItem form, string _url, string _folder, string _inFileName, bool _convert, string _title, string _outFile)
        {
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
            url = _url;
            folder = _folder;
            inFileName = _inFileName;
            convert = _convert;
            title = _title;
            outFile = _outFile;
        }
        /// <summary>
        /// Picks the unit from the size in KB: under 1024 bytes shows bytes, under 1000 KB shows
        /// KB, under 1,000,000 KB shows MB, and anything larger shows GB. For example, 5,242,880
        /// bytes is 5,120 KB, so it shows 5.00MB, since "N" gives two decimals in the current
        /// culture.
        /// </summary>
        private string FormatFileSize(long _size)
        {
            try
            {
                double KB = 1024;
                double MB = KB * KB;
                if (_size < KB)
                {
                    return _size.ToString("D") + " bytes";
                }
                else if (_size / KB < 1000)
                {
                    return (_size / KB).ToString("N") + "KB";
                }
                else if (_size / KB < 1000000)
                {
                    return (_size / MB).ToString("N") + "MB";
                }
                else
                {
                    return (_size / MB / KB).ToString("N") + "GB";
                }
            }
            catch
            {
                return "";
            }
        }
        public void Run()
        {
            m_form.Invoke(m_form._delegateUpdateProgressBarText, "Accessing uTube Web Site");
            WebRequest request = WebRequest.Create(url);
            WebResponse resp = request.GetResponse();
            // totalSize is a double, so the percentage below uses floating division. ContentLength
            // is -1 when the server sends no length.
            double totalSize = Convert.ToInt32(resp.ContentLength);
            byte[] buffer = new byte[32768];
            int downloaded = 0;
            m_form.Invoke(m_form._delegateUpdateProgressBarText, "Reading Data");
            m_form.Invoke(m_form._delegateUpdateProgressBarText, inFileName);
            using (Stream stream = resp.GetResponseStream())
            {
                using (FileStream fstream = new FileStream(inFileName, FileMode.Create))
                {
                    int read = 0;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // The check runs before the chunk is written, so a shareware file ends up
                        // a little over half. With 100,000 bytes and full 32,768-byte reads,
                        // chunks one and two are written (65,536 bytes), and the loop breaks at
                        // chunk three since 65,536 > 50,000.
                        if (General.IsShareware && downloaded > totalSize / 2)
                        {
                            break;
                        }
                        // Returning here skips both conversion and the finished notice. The using
                        // blocks still close both streams, so the partial file is left on disk.
                        if (m_form.AbortThread == true)
                        {
                            m_form.Invoke(m_form._delegateThreadAborted);
                            return;
                        }
                        downloaded += read;
                        // With an unknown length of -1, every chunk takes this branch and the bar
                        // jumps straight to 100.
                        if (resp.ContentLength < downloaded)
                        {
                            m_form.Invoke(m_form._delegateUpdateProgressBarText, resp.ContentLength + " downloaded");
                            m_form.Invoke(m_form._delegateUpdateProgressBarValue, 100.0);
                        }
                        else
                        {
                            try
                            {
                                m_form.Invoke(m_form._delegateUpdateProgressBarText, downloaded + " of " + totalSize + " downloaded");
                                // For example, 16,384 of 65,536 bytes gives 25.0.
                                m_form.Invoke(m_form._delegateUpdateProgressBarValue, ((downloaded / totalSize) * 100));
                            }
                            catch
                            {
                            }
                        }
                        fstream.Write(buffer, 0, read);
                    }
                }
            }

            if (convert == true)
            {
                // Removes any earlier output before the converter writes outFile.
                if (File.Exists(outFile))
                {
                    File.Delete(outFile);
                }
                try
                {
                    m_form.Invoke(m_form._delegateUpdateProgressBarText, "Converting to MPG...");
                }
                catch
                {
                }
                ConvertToMPEG(inFileName, outFile);
            }
            else
            {
                m_form.Invoke(m_form._delegateUpdateProgressBarText, "Download Completed");
                m_form.Invoke(m_form._delegateThreadFinished, true);
            }
        }
    }
}
