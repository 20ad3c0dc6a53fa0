/*
 * Keeps proxy settings in the registry and turns them into an IWebProxy for the process. Load
 * reads each value from the machine-wide key and uses defaults for absent values. When ProxyEnable
 * is missing, Load instead writes the current defaults with Save. Save stores the flag and port as
 * numbers and the password encrypted with DPAPI for the local machine. Apply builds a proxy
 * through GetProxyObject from the fields as they are held, so stored settings take effect only
 * after Load.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace LanriVo
{
    /// <summary>
    /// Holds proxy settings kept under HKLM\Software\VALSAFEN\Internet Settings. Defaults are
    /// disabled, empty address, user and password, and port 0.
    /// </summary>
    public class InternetProxy
    {
        private bool    _proxyEnable;
        private string  _address = String.Empty;
        private int     _port;
        private string  _user = String.Empty;
        private string  _password = String.Empty;

        public bool ProxyEnable
        {
            get
            {
                return _proxyEnable;
            }
            set
            {
                _proxyEnable = value;
            }
        }

        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }

        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        public string User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        public void Load()
        {
            RegistryKey valsafenRK = OpenVALSAFENInternetSettingsKey();

            // A missing ProxyEnable reads as -1, meaning nothing was ever saved; the first Load
            // then writes ProxyEnable 0, an empty user, password and address, and port 0.
            int ProxyEnable = Convert.ToInt16(
                GetRegistryKeyValue(valsafenRK, "ProxyEnable", -1));
            
            if(ProxyEnable == -1)
            {
                Save();
                return;
            }

            // Only a stored 1 enables the proxy; 0 or any other number disables it.
            _proxyEnable = (ProxyEnable == 1) ?true:false;

            _user       = GetRegistryKeyValue(valsafenRK, "User", String.Empty).ToString();
            // The password is kept protected for this machine; a plain text value of an older save is read as it is.
            object password = GetRegistryKeyValue(valsafenRK, "Password", String.Empty);
            // A LocalMachine-protected blob decrypts only on the machine that protected it, and no
            // extra entropy is used on either side.
            _password   = password is byte[] ? Encoding.UTF8.GetString(ProtectedData.Unprotect((byte[])password, null, DataProtectionScope.LocalMachine)) : password.ToString();
            _address    = GetRegistryKeyValue(valsafenRK, "Address", String.Empty).ToString();
            _port       = Convert.ToInt32(
                GetRegistryKeyValue(valsafenRK, "Port", 0));
        }

        private RegistryKey OpenVALSAFENInternetSettingsKey()
        {
            string valsafenRK = @"Software\VALSAFEN\Internet Settings";

            RegistryKey localMachineRK = Registry.LocalMachine;
            // CreateSubKey opens the key and creates it first when absent, so Load and Save never
            // see a missing key.
            return localMachineRK.CreateSubKey(valsafenRK);
        }

        private object GetRegistryKeyValue(RegistryKey parentKey, string keyName, object defaultValue)
        {
            object keyValue = parentKey.GetValue(keyName);
            if(keyValue == null) return defaultValue;

            return keyValue;
        }
        
        public void Save()
        {
            RegistryKey valsafenRK = OpenVALSAFENInternetSettingsKey();

            if(_proxyEnable)
            {
                valsafenRK.SetValue("ProxyEnable", 1);
            }
            else
            {
                valsafenRK.SetValue("ProxyEnable", 0);
            }

            // Values are written as they are held, but the password, which is protected for this machine.
            valsafenRK.SetValue("User"    , _user);
            // SetValue writes a byte array as a binary value, which is how Load tells a protected
            // password from an older plain string.
            valsafenRK.SetValue("Password", ProtectedData.Protect(Encoding.UTF8.GetBytes(_password), null, DataProtectionScope.LocalMachine));
            valsafenRK.SetValue("Address" , _address);
            valsafenRK.SetValue("Port"    , _port);

            SysLog.Trace("Proxy Save: {0}.", ToTrace());
        }

        public void Apply()
        {
            SysLog.Trace("Proxy Apply: {0}.", ToTrace());

            // Sets the process-wide default proxy, which affects requests that don't set their
            // own.
            GlobalProxySelection.Select = GetProxyObject();
        }

        public IWebProxy GetProxyObject()
        {
            IWebProxy proxy;

            if(_proxyEnable)
            {
                // A port of -1 is the network settings' empty port: the address alone names the proxy.
                proxy = _port == -1 ? new WebProxy(_address.Trim()) : new WebProxy(_address.Trim(), _port);
                // Credentials are attached only when a user name is set; an empty user means an
                // unauthenticated proxy.
                if(_user.Length != 0)
                {
                    NetworkCredential networkCredential  = new NetworkCredential(_user, _password);
                    proxy.Credentials = networkCredential;
                }
            }
            else
            {
                // When disabled, the empty proxy sends requests directly.
                proxy = GlobalProxySelection.GetEmptyWebProxy();
            }

            return proxy;
        }

        /// <summary>
        /// The trace text never includes the password.
        /// </summary>
        private string ToTrace()
        {
            if(_proxyEnable)
            {
                if(_user.Length != 0)
                {
                    return String.Format("server:{0}, port:{1}, login {2}", 
                                        _address.Trim(), _port, _user);
                }
                else
                {
                    return String.Format("server:{0}, port:{1}. Without authentication", 
                                        _address.Trim(), _port);
                }
            }
            else
            {
                return "disable proxy";
            }
        }
    }
}
