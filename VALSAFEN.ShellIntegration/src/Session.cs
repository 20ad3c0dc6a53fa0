/*
 * Stores the logged-in state and login name as XML in session.xml under the application path, so
 * separate processes can share it through the file. Load returns null when the file is absent or
 * cannot be deserialized. Save overwrites the file with the current instance. Close deletes the
 * file, so a later Load reads as logged out.
 */
namespace VALSAFEN.ShellIntegration
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    using SOSLibrary;
    using SOSLibrary.SosClasses;
    using LanriVo;

    [Serializable]
    public class Session
    {
        /// <summary>
        /// Computed once when the type is first used.
        /// </summary>
        static readonly string path = Services.VALSAFENApplicationPath + "\\session.xml";

        bool userLoggedIn;
        string login;

        public bool UserLoggedIn { get { return userLoggedIn; } set { userLoggedIn = value; } }
        public string Login { get { return login; } set { login = value; } }

        #region methods
        public static Session Load()
        {
            if (!File.Exists(path))
                return null;

            using (StreamReader reader = new StreamReader(path))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Session));
                try {
                    return serializer.Deserialize(reader) as Session;
                }
                catch (System.Runtime.Serialization.SerializationException ex) {
                    SysLog.LogError(ex, "Failed to Deserialize Session");
                }
                catch (InvalidOperationException ex) {
                    SysLog.LogError(ex, "Failed to Deserialize Session");
                }
            }

            return null;
        }

        public void Save()
        {
            // StreamWriter truncates the file before serializing, so a failed Serialize can leave
            // a partial file that Load then treats as no session.
            using (StreamWriter writer = new StreamWriter(path))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Session));
                try {
                    serializer.Serialize(writer, this);
                }
                catch (System.Runtime.Serialization.SerializationException ex) {
                    SysLog.LogError(ex, "Failed to serialize Session");
                }
            }
        }

        public static void Close()
        {
            // File.Delete raises no error when the file is already absent.
            File.Delete(path);
        }
        #endregion
    }
}
