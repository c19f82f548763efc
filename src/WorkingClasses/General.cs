/*
 * Static helpers used across the application: a license check that opens a web page when
 * activation fails, string reads and writes under one per-user registry subkey, modal error boxes,
 * and list-view helpers that add track rows and stripe their colors. All the registry helpers use
 * the same subkey under HKEY_CURRENT_USER. Values that AddEmail and AddKey write come back through
 * OpenRegKey2 under the names "Email" and "LicenseKey".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Threading;

using Microsoft.Win32;
using System.ComponentModel;
using DevComponents.DotNetBar;


using uTube_Grab_Manager.Serializer;

namespace uTube_Grab_Manager.WorkingClasses
{
    public class General
    {

        #region Declarations

        /// <summary>
        /// Alternation flag for ToggleLibraryItems. It is static and never reset, so each call
        /// continues the stripe pattern where the previous call stopped.
        /// </summary>
        private static bool _toggleListItem = false;

        private static bool _isShareware = false;

        public static long _threadCounter = 1;
        public static ArrayList _arrThreads = new ArrayList();

        public class ThreadObjects
        {
            public Thread _thread;
            public long _key;
        }

        /// <summary>
        /// Process-wide flag with no logic of its own, so any writer changes the shareware state
        /// seen by every reader.
        /// </summary>
        public static bool IsShareware
        {
            get { return _isShareware; }
            set { _isShareware = value; }
        }

        #endregion


        #region Misc Functions and Sub Routines

        /// <summary>
        /// Returns the result of Activator.CheckActivation unchanged. Only when that result is
        /// false does it try to open the product page in the default browser, and a failure to open
        /// the page never changes the returned value.
        /// </summary>
        public static bool ValidateLicense()
        {
            bool _isValidated;
            _isValidated = Activator.CheckActivation();

            if (!_isValidated)
            {
                // Browse out to page
                try
                {
                    string _url = "http://www.sample-vendor.example/products/utube/Default.aspx";
                    System.Diagnostics.Process.Start(_url);
                }
                catch (System.ComponentModel.Win32Exception noBrowser)
                {
                    // Only this one Win32Exception error code shows its message. Any other
                    // Win32Exception is caught with no message, and other exception types fall to
                    // the next handler.
                    if (noBrowser.ErrorCode == -2147467259)
                        MessageBox.Show(noBrowser.Message);
                }
                catch (System.Exception other)
                {
                    MessageBox.Show(other.Message);
                }
            }

            return _isValidated;
        }

        /// <summary>
        /// Returns "" when the subkey is missing, in which case it is created empty, or when the
        /// named value is missing. Otherwise it returns the stored value's ToString, so a DWORD 42
        /// comes back as "42".
        /// </summary>
        public static string OpenRegKey2(string _key)
        {

            string _value = "";

            // OpenSubKey without a writable flag gives a read-only handle, which is enough here
            // because this method only reads.
            RegistryKey _myKey = Registry.CurrentUser.OpenSubKey("Software\\Sample Vendor\\uTube Grabber");

            if (_myKey == null)
            {
                _myKey = Registry.CurrentUser.CreateSubKey("Software\\Sample Vendor\\uTube Grabber");
                _value = "";

                
            }
            else
            {
                if (_myKey.GetValue(_key) != null)
                {
                    _value = _myKey.GetValue(_key).ToString();
                }
                else
                {
                    _value = "";
                }
               
            }

            return _value;

        }


        public static void AddEmail(string _email)
        {
            RegistryKey _myKey = Registry.CurrentUser.OpenSubKey("Software\\Sample Vendor\\uTube Grabber");
            if (_myKey == null)
            {
                _myKey = Registry.CurrentUser.CreateSubKey("Software\\Sample Vendor\\uTube Grabber");
            }

            // This CreateSubKey is what makes the write work. It opens the existing subkey
            // writable, whereas a handle from OpenSubKey is read-only and SetValue on it would
            // throw.
            _myKey = Registry.CurrentUser.CreateSubKey("Software\\Sample Vendor\\uTube Grabber");
            _myKey.SetValue("Email", _email, RegistryValueKind.String);
        }

        public static void AddKey(string _key)
        {
            RegistryKey _myKey = Registry.CurrentUser.OpenSubKey("Software\\Sample Vendor\\uTube Grabber");
            if (_myKey == null)
            {
                _myKey = Registry.CurrentUser.CreateSubKey("Software\\Sample Vendor\\uTube Grabber");
            }

            // Same writable reopen as in AddEmail. OpenRegKey2 must be given the value name
            // "LicenseKey" to read it back.
            _myKey = Registry.CurrentUser.CreateSubKey("Software\\Sample Vendor\\uTube Grabber");
            _myKey.SetValue("LicenseKey", _key, RegistryValueKind.String);
        }


        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
        }

        /// <summary>
        /// Basic error handler that shows the error to the user
        /// </summary>
        /// <param name="_ex">caught exception generally</param>
        public static void ErrorHandler(Exception _ex)
        {
            // Exception.ToString includes the type, message and stack trace, so the user sees the
            // full trace rather than just Message.
            MessageBox.Show(_ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ErrorHandler(string _message)
        {
            MessageBox.Show(_message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }

        
        // this alternates the bkgd color of media library list view items for asthetics
        public static void ToggleLibraryItems(ListView _lv)
        {
            Color clr;

            // toggle list items background colors
            foreach (ListViewItem _lvi in _lv.Items)
            {
                clr = Color.White;

                if (_toggleListItem)
                {
                    _toggleListItem = false;
                    clr = Color.AliceBlue;
                }
                else
                {
                    _toggleListItem = true;
                }

                // SubItems includes the item's own text cell as its first entry, so setting every
                // sub-item colors the whole row.
                foreach (ListViewItem.ListViewSubItem _lvsi in _lvi.SubItems)
                {
                    _lvsi.BackColor = clr;
                }
            }
        }
      
        /// <summary>
        /// if some utube video content has illegal characters in title as passed
        /// </summary>
        /// <param name="_fileIn"></param>
        /// <returns>String of mod chars</returns>
        public static string RemoveIllegalCharacters(string _fileIn)
        {
            // Strips the nine characters Windows forbids in file names, so "AC/DC: Live?" becomes
            // "ACDC Live". A null input throws at the first Replace.
            return _fileIn.Replace("\\", "").Replace("/", "").Replace(":", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "");
           
        }


        /// <summary>
        /// Builds one row whose columns follow the argument order: title as the item text, then
        /// author, category, duration, _tn and an empty last column.
        /// </summary>
        public static void AddTrack(string _title, string _author , string _cat , string _duration , string _tn , string _loc , ListView _lv , TrackInfo _trk)
        {
            ListViewItem _nr = new ListViewItem();
            _nr.Text = _title;
            _nr.SubItems.Add(_author);
            _nr.SubItems.Add(_cat);
            _nr.SubItems.Add(_duration);
            _nr.SubItems.Add(_tn);
            _nr.SubItems.Add("");
            _nr.ImageIndex = 118;
            // Tag keeps the TrackInfo so later handlers can get the track back from a selected row
            // without parsing its text.
            _nr.Tag = _trk;
            
            _lv.Items.Add(_nr);
        }

        #endregion

    }
}
