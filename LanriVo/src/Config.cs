/*
 * Keeps per-user interface state (logins, window size and maximized flag, column widths,
 * first-launch and wizard flags, culture) in one lazily created instance. That instance is read
 * from and written to config.xml in the application folder with SOAP serialization. Every static
 * property goes through Instance, so the first access to any of them loads the file, or builds
 * defaults when the file is missing or unreadable. Changes live only in memory until Save writes
 * the whole instance back. Reload throws the current instance away and reads the file again, so
 * unsaved changes are lost.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections.Specialized;

namespace LanriVo
{
    /// <summary>
    /// SoapFormatter needs this attribute, and every private field below goes into the saved file.
    /// Adding, renaming or retyping a field changes what config.xml holds and what existing files
    /// deserialize into.
    /// </summary>
    [Serializable()]
    public class Config
    {
        /// <summary>
        /// Held only while GetConfigFromFile builds an instance; the Instance getter and the
        /// property setters do not take it.
        /// </summary>
        private static object _lockFlag = new object();
        private static Config _instance = null;

        /// <summary>
        /// Creates the instance on first use. After that, every property reads and writes this same
        /// object until Reload replaces it.
        /// </summary>
        private static Config Instance
        {
            get
            {
                if (_instance == null)
                    _instance = GetConfigFromFile();

                return _instance;
            }
        }

        /// <summary>
        /// Replaces the instance unconditionally, even when one already exists, so in-memory values
        /// that were not saved are dropped.
        /// </summary>
        public static void Reload()
        {
            _instance = GetConfigFromFile();
        }

        ////////////////
        // Properties //
        ////////////////

        private bool _autoLogin;
        private bool _savePassword;
        private StringCollection _logins;
        private int _width = 200;
        private string _lastLogin;
        private bool _folders;
        private bool _hideTask;
        private int[] _columns;
        private bool _isMaximized;
        private int _formWidth;
        private int _formHeight;
        private bool _isFirstLaunch;
        private bool _showWizard;
        private bool _runBackupNow;
        private string _culture;

        /////////////////
        // Constructor //
        /////////////////
        Config()
        {
            _autoLogin      = false;
            _savePassword   = false;
            _logins         = new System.Collections.Specialized.StringCollection();
            _width          = 200;
            _lastLogin      = string.Empty;
            _folders        = false;
            _hideTask          = false;

            // Six default column widths. Columns hands out this array itself, so changing its
            // elements alters the stored state without going through the setter.
            _columns        = new int[]{45, 300, 95,100, 350, 120};

            _isMaximized    = true;

            _formWidth      = 0;
            _formHeight     = 0;

            _isFirstLaunch  = true;
            _showWizard     = true;

            _runBackupNow  = true;

            // "default" is the value the Culture property documents as the alternative to a
            // two-letter language name.
            _culture       = "default";
        }

        /// <summary>
        /// Returns the deserialized object when config.xml exists and yields a non-null Config. A
        /// missing file, a null result or any exception (which is logged) falls back to a fresh
        /// Config built by the constructor.
        /// </summary>
        private static Config GetConfigFromFile()
        {
            lock (_lockFlag)
            {
                try
                {
                    if (File.Exists(Services.VALSAFENApplicationPath + "\\config.xml"))
                    {
                        using (FileStream fs = new FileStream(Services.VALSAFENApplicationPath + "\\config.xml", FileMode.Open))
                        {
                            SoapFormatter sf = new SoapFormatter();
                            // Simple assembly style lets deserialization match the assembly
                            // without an exact version match, so a file saved by one build can
                            // still be read by another.
                            sf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                            // Deserialization does not run the constructor or the field
                            // initializers, so every value of the returned object comes from the
                            // file.
                            Config config = (Config)sf.Deserialize(fs);
                            if (config != null)
                                return config;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SysLog.LogError(ex, "Error loading Config at Config Load().");
                }

                // Defaults are no auto-login or saved password, an empty login list, width 200, a
                // maximized window, and the first-launch, wizard and backup-now flags set.
                return new Config();
            }
        }

        //no daca deseria ii da instanta unde ii sarea null asa ca am facut un Instance
        // astfel ca daca instance nu exista il deserializeaza sau il creeaza cu new , daca
        // exista da return la instance
        //deci la deserializaree returneaza un tip config in cazul SoapFormater
        //orice tip exceptia a fost bagata ca sa nu il caute in alta parte pentru ca nu exista

        public static void Save()
        {

            // FileMode.Create makes or overwrites config.xml. Errors while opening it happen
            // outside the try and reach the caller.
            using (FileStream fs = new FileStream(Services.VALSAFENApplicationPath + "\\config.xml", FileMode.Create))
            {
                SoapFormatter sf = new SoapFormatter();

                sf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                try
                {
                    // Reading Instance here loads the file or builds defaults if nothing was read
                    // yet, and that object is what gets written.
                    sf.Serialize(fs, Instance);
                }
                catch (System.Runtime.Serialization.SerializationException ex)
                {
                    // Serialization errors are logged and not rethrown, so callers get no signal
                    // that the save did not happen.
                    SysLog.LogError(ex, "Failed to serialize.");
                }
                catch (Exception ex)
                {
                    SysLog.LogError(ex, "Error saving Config at Config Load().");
                }
                finally
                {
                    fs.Close();
                }
                
            }
            
        }

        /// <summary>
        /// setter / getter for LastLogin
        /// </summary>
        public static string LastLogin
        {
            get
            {
                return Instance._lastLogin;
            }
            set
            {
                // Like every setter here, this changes only the in-memory instance; the value
                // reaches config.xml on the next Save.
                Instance._lastLogin=value;
            }
        }

        /// <summary>
        /// setter / getter for Culture ("default" or a two-letter language name)
        /// </summary>
        public static string Culture
        {
            get
            {
                return Instance._culture;
            }
            set
            {
                Instance._culture=value;
            }
        }

        /// <summary>
        /// setter / getter for Width
        /// </summary>
        public static int Width
        {
            get
            {
                return Instance._width;
            }
            set
            {
                Instance._width=value;
            }
        }
        /// <summary>
        /// setter / getter for Folders
        /// </summary>
        public static bool Folders
        {
            get
            {
                return Instance._folders;
            }
            set
            {
                Instance._folders = value;
            }
        }

        /// <summary>
        /// setter / getter for HideTask
        /// </summary>
        public static bool HideTask
        {
            get
            {
                return Instance._hideTask;
            }
            set
            {
                Instance._hideTask=value;
            }
        }

        /// <summary>
        /// setter / getter for Columns
        /// </summary>
        public static int[] Columns
        {
            get
            {
                return Instance._columns;
            }
            set
            {
                Instance._columns = value;
            }
        }

        /// <summary>
        /// setter / getter for AutoLogin
        /// </summary>
        public static bool AutoLogin
        {
            get
            {
                return Instance._autoLogin;
            }
            set
            {
                Instance._autoLogin = value;
            }
        }

        /// <summary>
        /// setter / getter for SavePassword
        /// </summary>
        public static bool SavePassword
        {
            get
            {
                return Instance._savePassword;
            }

            set
            {
                Instance._savePassword = value;
            }
        }

        /// <summary>
        /// setter / getter for Logins
        /// </summary>
        public static StringCollection Logins
        {
            get
            {
                // Returns the stored collection itself, so adding or removing logins changes the
                // instance directly and is written by the next Save.
                return Instance._logins;
            }
            set
            {
                Instance._logins = value;
            }
        }

        public static bool IsMaximized
        {
            get
            {
                return Instance._isMaximized;
            }
            set
            {
                Instance._isMaximized = value;
            }
        }

        public static int FormWidth
        {
            get
            {
                return Instance._formWidth;
            }
            set
            {
                Instance._formWidth = value;
            }
        }

        public static int FormHeight
        {
            get
            {
                return Instance._formHeight;
            }
            set
            {
                Instance._formHeight = value;
            }
        }

        public static bool IsFirstLaunch
        {
            get
            {
                return Instance._isFirstLaunch;
            }
            set
            {
                Instance._isFirstLaunch = value;
            }
        }

        public static bool ShowWizard
        {
            get
            {
                return Instance._showWizard;
            }
            set
            {
                Instance._showWizard = value;
            }
        }

        public static bool RunBackupNow
        {
            get
            {
                return Instance._runBackupNow;
            }
            set
            {
                Instance._runBackupNow = value;
            }
        }
    }
}
