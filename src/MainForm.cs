using System.Windows.Forms;
using System.Web;
using System.Management;
using System.Security.Cryptography;

using uTube_Grab_Manager.Serializer;
using uTube_Grab_Manager.LicenseActivator;
using uTube_Grab_Manager.WorkingClasses;

using uTube_Grab_Manager;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
namespace uTube_Grab_Manager
{
}
