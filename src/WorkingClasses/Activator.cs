/*
 * Decides at startup whether the program may run. It gets a license key, falling back to a
 * key-entry dialog, and sends it to LicenseActivator with the first processor's ID and a stored
 * email. It then reads the returned status and sets General.IsShareware for Downloader and other
 * code.
 */
using System;
using System.Globalization;
using uTube_Grab_Manager.LicenseActivator;
using System.Windows.Forms;
using System.Management;

namespace uTube_Grab_Manager.WorkingClasses
{
    public class Activator
    {
        public class ActivationStatus
        {
            public string _status = "";
            public string _activated = "";
            public string _duration = "";
        }
        /// <summary>
        /// Returns false only for an "INVALID" status or an expired trial. Any exception inside the
        /// try, such as a malformed date, is swallowed and leaves the result true.
        /// </summary>
        public static Boolean CheckActivation()
        {
            Boolean bOk = true;
            frmEnterKey frm = new frmEnterKey();
            try
            {
                string LicenseKey = General.OpenRegKey2("LicenseKey");
                if (LicenseKey == "")
                {
                    // The dialog appears only when the stored key is empty, and the key is reread
                    // only on OK, so a cancelled dialog passes the empty key on.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        LicenseKey = General.OpenRegKey2("LicenseKey");
                    }
                }
                LicenseActivator.LicenseActivator _activator = new LicenseActivator.LicenseActivator();
                Activator.ActivationStatus _activationStatus = _activator.ActivateProduct2(LicenseKey, GetCPUID(), General.OpenRegKey2("Email"), "uTube Grab Manager!");
                if (_activationStatus._status == "INVALID")
                {
                    MessageBox.Show("This product cannot be activated!");
                    bOk = false;
                }
                else if(_activationStatus._status == "Shareware")
                {
                    General.IsShareware = true;
                    // _activated is read as yyyyMMdd (characters 0–3 year, 4–5 month, 6–7 day) and
                    // rebuilt as dd/MM/yyyy for the invariant-culture parse.
                    DateTime regDate = DateTime.ParseExact(_activationStatus._activated.Substring(6, 2) + "/" + _activationStatus._activated.Substring(4, 2) + "/" + _activationStatus._activated.Substring(0, 4), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    // _duration is a day count and must fit an Int16.
                    DateTime expiryDate = regDate.AddDays(Convert.ToInt16(_activationStatus._duration));
                    // Both dates become yyyyMMdd integers, which order the same way as the dates.
                    // The trial therefore ends only once today is after the expiry day.
                    int intExpDate = Convert.ToInt32(expiryDate.Year + expiryDate.Month.ToString("00") + expiryDate.Day.ToString("00"));
                    int intCurDate = Convert.ToInt32(System.DateTime.Now.Year + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00"));
                    if (intExpDate < intCurDate)
                    {
                        MessageBox.Show("You have reached the end of the software trial period.");
                        bOk = false;
                    }
                }
                else
                {
                    General.IsShareware = false; 
                }
            }
            catch
            {
            }
            return bOk;
        }
        /// <summary>
        /// Returns the processorID of the first Win32_Processor instance. It returns an empty
        /// string if the WMI query fails or the property value is null, since ToString then throws
        /// and is caught.
        /// </summary>
        private static string GetCPUID()
        {
            string CpuId = "";
            try
            {
                ManagementClass clsMgt = new ManagementClass("win32_processor");
                ManagementObjectCollection objCol = clsMgt.GetInstances();
                foreach (ManagementObject obj in objCol)
                {
                    if (CpuId == "")
                    {
                        CpuId = obj.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
            }
            catch
            {
            }
            return CpuId;
        }
    }
}
