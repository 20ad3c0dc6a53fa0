using System.Runtime.InteropServices; // ClassInterfaceAttribute
using System.Security.Principal;

using SOSLibrary.SosClasses;
using LanriVo;
using ClientApi;
using ClientApi.OnlineBackup;



namespace ClientApi
{
}
