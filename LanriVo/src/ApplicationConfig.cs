using System;

using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace LanriVo
{
    /// <summary>
    /// Summary description for ApplicationConfig.
    /// He uses singleton pattern
    /// 
    /// <example> 
    /// How to load a configuration file
    /// ApplicationConfig app = ApplicationConfig.Instance;
    /// app.Load();
    /// </example>
    /// </summary>
    public class ApplicationConfig
    {
        /// <summary>
        /// Created lazily by Instance. Outside code cannot construct one because the constructor is
        /// protected.
        /// </summary>
        protected static ApplicationConfig instance = null;
        protected static readonly object syncRoot = new object();

        protected Hashtable keys = new Hashtable();

        /// <summary>
        /// Config section that holds all settings
        /// </summary>
        private const string cs_SECTION_SETTINGS = "appSettings";
        /// <summary>
        /// Config key element
        /// </summary>
        private const string cs_NODE_KEY = "add";
        /// <summary>
        /// Config key attribute
        /// </summary>
        private const string cs_ATTR_KEY = "key";
        /// <summary>
        /// Config value attribute
        /// </summary>
        private const string cs_ATTR_VALUE = "value";
        /// <summary>
        /// Converts configuration file value to a string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string toStr(object value)
        {
            string str = "";
            if (value != null)
            {
                str = value.ToString();

            }
            return str;
        }

        #region  Constructor
        protected ApplicationConfig()
        {
        }
        #endregion

        #region Properties
        public static ApplicationConfig Instance
        {
            get
            {
                // Double-checked: the outer test skips the lock once the instance exists. The
                // inner test stops two threads that both passed the outer one from each creating
                // an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ApplicationConfig();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        #region Helpers
        public bool Contains(string key)
        {
            // Lookup is case-sensitive, so "Login" and "login" are distinct keys.
            return keys.ContainsKey(key);
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Accesses configuration values
        /// 
        /// <example> 
        ///  string s = ApplicationConfig.Instance["login"];
        ///  s = ApplicationConfig.Instance["Password"];
        /// </example>
        /// </summary>
        public string this[string key]
        {
            get
            {
                // A missing key and a key loaded without a value attribute both read as an empty
                // string.
                string result = string.Empty;

                if (Contains(key))
                {
                    result = toStr(keys[key]);
                }

                return result;
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Used to validate the configuration key value
        /// </summary>
        protected enum TValidateResult
        {
            OK,
            Required,
            Empty,
            WrongFormat,
            Absent,
            NewNotCategorized
        }
        ///<summary>
        ///Validate the configuration key value
        ///</summary>
        protected TValidateResult KeyIsValid(string key, Type valueType)
        {
            return KeyIsValid(key, valueType, false, false);
        }
        ///<summary>
        ///Validate the configuration key value
        ///</summary>
        protected TValidateResult KeyIsValid(string key, Type valueType, bool required, bool canBeEmpty)
        {
            TValidateResult val = TValidateResult.OK;

            // A present key whose type is not string, int or bool is reported OK without any
            // check.
            if (Contains(key))
            {
                if (valueType.Equals(typeof(string)))
                {
                    // An empty int or bool value is not caught here; it fails parsing below and
                    // reports WrongFormat instead.
                    if (this[key] == "" && !canBeEmpty)
                    {
                        val = TValidateResult.Empty;
                    }
                }
                else if (valueType.Equals(typeof(int)))
                {
                    try
                    {
                        int.Parse(this[key]);
                    }
                    catch
                    {
                        val = TValidateResult.WrongFormat;
                    }
                }
                else if (valueType.Equals(typeof(bool)))
                {
                    try
                    {
                        bool.Parse(this[key]);
                    }
                    catch
                    {
                        val = TValidateResult.WrongFormat;
                    }
                }

            }
            else if (required)
            {
                val = TValidateResult.Required;
            }
            else
            {
                val = TValidateResult.Absent;
            }

            return val;
        }
        #endregion

        #region Casting
        /// <summary>
        /// Gets a configuration as a boolean
        /// </summary>
        /// <param name="key">key name</param>
        /// <returns></returns>
        public bool GetBool(string key)
        {
            // An absent key and an unparsable value both give false, the same as a stored "false".
            if (KeyIsValid(key, typeof(bool)) != TValidateResult.OK)
            {
                return false;
            }
            return bool.Parse(this[key]);
        }
        /// <summary>
        /// Gets a configuration as an integer
        /// </summary>
        /// <param name="key">key name</param>
        /// <returns></returns>
        public int GetInt(string key)
        {
            // An absent key and an unparsable value both give 0, the same as a stored "0".
            if (KeyIsValid(key, typeof(int)) != TValidateResult.OK)
            {
                return 0;
            }
            return int.Parse(this[key]);
        }
        /// <summary>
        /// Gets a configuration as a Color
        /// </summary>
        /// <param name="key">key name</param>
        /// <returns></returns>
        public Color GetColor(string key)
        {
            string value = this[key];

            // FromName does not throw on unknown or empty names; it returns a color that is not a
            // known color.
            Color color= Color.FromName(value);
            
            return color;
        }
        #endregion

        #region Reload
        /// <summary>
        /// Refreshes all settings in the configuration file.
        /// Use only after a configuration file is modified programatically.
        /// </summary>
        /// <returns></returns>
        public virtual bool Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            // Keeps the parser from fetching external DTDs or entities while loading.
            doc.XmlResolver = null;

            try
            {
                doc.Load(path);

                // Only the first appSettings element is read; any later ones are ignored.
                XmlNode el = doc.GetElementsByTagName(cs_SECTION_SETTINGS).Item(0);
                XmlNodeReader xnr = new XmlNodeReader(el);

                while (xnr.Read())
                {
                    if ((xnr.NodeType == System.Xml.XmlNodeType.Element) && (xnr.Name == cs_NODE_KEY))
                    {
                        string k = xnr.GetAttribute(cs_ATTR_KEY);
                        string v = xnr.GetAttribute(cs_ATTR_VALUE);
                        // Existing entries are never cleared, so keys from earlier loads remain,
                        // and a repeated key keeps the last value read.
                        keys[k] = v;
                    }
                }
                xnr.Close();
            }
            catch (Exception)
            {
                // Any read or parse failure ends the process with exit code 1, so this method
                // never returns for a broken file.
                MessageBox.Show(Properties.Resources.MB_ConfigurationFileErrorText, Properties.Resources.MB_ConfigurationFileErrorCaption);
                Environment.Exit(1);
            }

            // True when at least one key is held, counting keys from earlier loads.
            return keys.Count > 0;
        }

        #endregion
    }
}
