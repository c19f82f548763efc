/*
 * Starts the Windows Forms application and runs frmCentre as its main form until that form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using uTube_Grab_Manager.WorkingClasses;
using System.Security.Principal;

namespace uTube_Grab_Manager
{
    static class Program
    {
      

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
                
            Application.EnableVisualStyles();
            // Must run before any window is created, so it stays ahead of the frmCentre
            // constructor.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(General.Application_ThreadException);

            Application.Run(new frmCentre());
        }
    }
}
