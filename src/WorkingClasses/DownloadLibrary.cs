/*
 * Picks the folder where a new download should be stored. It is a subfolder of "media" under the
 * application's startup folder that holds fewer than 100 files, or a newly created GUID-named
 * subfolder when none qualifies.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace uTube_Grab_Manager.WorkingClasses
{
    class DownloadLibrary
    {
        public static string GetFolderName()
        {
            string _folderName = "";

            string _appStartupPath = Application.StartupPath;
          
          
            if (!Directory.Exists(_appStartupPath + "\\media"))
            {
                Directory.CreateDirectory(_appStartupPath + "\\media");

            }
            string[] _dirs = Directory.GetDirectories(_appStartupPath + "\\media");

            // The last qualifying folder in GetDirectories order wins. With A at 120 files, B at
            // 40 and C at 99, C is returned. Only files directly inside a folder count.
            for (int i = 0; i < _dirs.Length; i++)
            {
                string[] _fles = Directory.GetFiles(_dirs[i]);

                int _numberOfFles = _fles.Length;

                if (_numberOfFles < 100)
                {
                    _folderName = _dirs[i];
                }
            }
             if(_folderName =="")
             {
                 string _folderGuid = Guid.NewGuid().ToString();
                 Directory.CreateDirectory(_appStartupPath + "\\media\\" + _folderGuid);

                 _folderName = _appStartupPath + "\\media\\" + _folderGuid;
             }




             return _folderName;
        }
    }
}
