namespace PrinoVik.Properties {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager _resmgr;
        
        private static global::System.Globalization.CultureInfo _resCulture;

		/// <summary>
		/// The culture is taken once, on first use of this class. Later changes to
		/// AppSettings.Culture are not seen by these properties.
		/// </summary>
		static Resources(){
			_resCulture = Resources.Culture;
		}
   
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
		    internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created lazily without locking. Two threads racing here both build an equivalent
                // manager, and the last one stored is kept.
                if (object.ReferenceEquals(_resmgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrinoVik.Properties.Resources", typeof(Resources).Assembly);
                    _resmgr = temp;
                }
                return _resmgr;
            }
        }
        /// <summary>
        ///   Перезаписывает свойство CurrentCulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get 
			{ 
				return LanriVo.AppSettings.Culture;
			}
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Files and Folders.
        /// </summary>
        internal static string Common_Files_and_Folders {
            get {
                return Resources.ResourceManager.GetString("Common_Files_and_Folders", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Date Modified.
        /// </summary>
        internal static string lv_DateModified {
            get {
                return Resources.ResourceManager.GetString("lv_DateModified", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Date Uploaded.
        /// </summary>
        internal static string lv_DateUpload {
            get {
                return Resources.ResourceManager.GetString("lv_DateUpload", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Name.
        /// </summary>
        internal static string lv_Name {
            get {
                return Resources.ResourceManager.GetString("lv_Name", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Size.
        /// </summary>
        internal static string lv_Size {
            get {
                return Resources.ResourceManager.GetString("lv_Size", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Type.
        /// </summary>
        internal static string lv_Type {
            get {
                return Resources.ResourceManager.GetString("lv_Type", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Restore previous state.
        /// </summary>
        internal static string lv_Version {
            get {
                return Resources.ResourceManager.GetString("lv_Version", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Protected files.
        /// </summary>
        internal static string MB_ProtectManager_FilesLiveProtected {
            // The resource key contains dots, unlike the property name.
            get {
                return Resources.ResourceManager.GetString("MB.ProtectManager.FilesLiveProtected", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Version {0} - {1} ({2}).
        /// </summary>
        internal static string RecoveryInfoFormat {
            // Format arguments, as VersionInfo.ToString passes them: {0} version number, {1} upload
            // date and time, {2} size.
            get {
                return Resources.ResourceManager.GetString("RecoveryInfoFormat", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0}.
        /// </summary>
        internal static string RecoveryInfoShortFormat {
            // VersionInfo.ToStringShort passes only {0}, the version number.
            get {
                return Resources.ResourceManager.GetString("RecoveryInfoShortFormat", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на b.
        /// </summary>
        internal static string size_bytes {
            get {
                return Resources.ResourceManager.GetString("size_bytes", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Gb.
        /// </summary>
        internal static string size_Gb {
            get {
                return Resources.ResourceManager.GetString("size_Gb", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Kb.
        /// </summary>
        internal static string size_Kb {
            get {
                return Resources.ResourceManager.GetString("size_Kb", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Mb.
        /// </summary>
        internal static string size_Mb {
            get {
                return Resources.ResourceManager.GetString("size_Mb", _resCulture);
            }
        }
        /// <summary>
        ///   Ищет локализованную строку, похожую на Tb.
        /// </summary>
        internal static string size_Tb {
            get {
                return Resources.ResourceManager.GetString("size_Tb", _resCulture);
            }
        }
    }
}
