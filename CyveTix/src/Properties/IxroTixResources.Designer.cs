namespace CyveTix.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class IxroTixResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        static IxroTixResources() {
            resourceCulture = Culture;
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public IxroTixResources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyveTix.Properties.IxroTixResources", typeof(IxroTixResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return LanriVo.AppSettings.Culture;
            }
        }
        
        internal static string IxroTix_BackupStep1 {
            get {
                return ResourceManager.GetString("IxroTix.BackupStep1", resourceCulture);
            }
        }
        
        internal static string IxroTix_BackupStep1_Footer {
            get {
                return ResourceManager.GetString("IxroTix.BackupStep1_Footer", resourceCulture);
            }
        }
        
        internal static string IxroTix_BackupStep2 {
            get {
                return ResourceManager.GetString("IxroTix.BackupStep2", resourceCulture);
            }
        }
        
        internal static string IxroTix_BackupStep2_Footer {
            get {
                return ResourceManager.GetString("IxroTix.BackupStep2_Footer", resourceCulture);
            }
        }
        
        internal static string IxroTix_BackupStep3 {
            get {
                return ResourceManager.GetString("IxroTix.BackupStep3", resourceCulture);
            }
        }
        
        internal static string IxroTix_BackupStep3_Footer {
            get {
                return ResourceManager.GetString("IxroTix.BackupStep3_Footer", resourceCulture);
            }
        }
        
        internal static string IxroTix_BackupStep4 {
            get {
                return ResourceManager.GetString("IxroTix.BackupStep4", resourceCulture);
            }
        }
        
        internal static string IxroTix_BackupStep4_Footer {
            get {
                return ResourceManager.GetString("IxroTix.BackupStep4_Footer", resourceCulture);
            }
        }
        
        internal static string IxroTix_OnlineBackup {
            get {
                return ResourceManager.GetString("IxroTix.OnlineBackup", resourceCulture);
            }
        }
        
        internal static string IxroTix_OnlineRecovery {
            get {
                return ResourceManager.GetString("IxroTix.OnlineRecovery", resourceCulture);
            }
        }
        
        internal static string IxroTix_RecoveryStep1 {
            get {
                return ResourceManager.GetString("IxroTix.RecoveryStep1", resourceCulture);
            }
        }
        
        internal static string IxroTix_RecoveryStep1_Footer {
            get {
                return ResourceManager.GetString("IxroTix.RecoveryStep1_Footer", resourceCulture);
            }
        }
        
        internal static string IxroTix_RecoveryStep2 {
            get {
                return ResourceManager.GetString("IxroTix.RecoveryStep2", resourceCulture);
            }
        }
        
        internal static string IxroTix_RecoveryStep2_Footer {
            get {
                return ResourceManager.GetString("IxroTix.RecoveryStep2_Footer", resourceCulture);
            }
        }
        
        internal static string IxroTix_RecoveryStep3 {
            get {
                return ResourceManager.GetString("IxroTix.RecoveryStep3", resourceCulture);
            }
        }
        
        internal static string IxroTix_RecoveryStep3_Footer {
            get {
                return ResourceManager.GetString("IxroTix.RecoveryStep3_Footer", resourceCulture);
            }
        }
        
        internal static string IxroTix_StepOf {
            get {
                return ResourceManager.GetString("IxroTix.StepOf", resourceCulture);
            }
        }
        
        internal static string OnlineBackupStep1_ShortDesc {
            get {
                return ResourceManager.GetString("OnlineBackupStep1.ShortDesc", resourceCulture);
            }
        }
        
        internal static string OnlineBackupStep2_ShortDesc {
            get {
                return ResourceManager.GetString("OnlineBackupStep2.ShortDesc", resourceCulture);
            }
        }
        
        internal static string OnlineBackupStep3_ShortDesc {
            get {
                return ResourceManager.GetString("OnlineBackupStep3.ShortDesc", resourceCulture);
            }
        }
        
        internal static string OnlineRecoveryStep1_DescBot {
            get {
                return ResourceManager.GetString("OnlineRecoveryStep1.DescBot", resourceCulture);
            }
        }
        
        internal static string OnlineRecoveryStep1_DescTop {
            get {
                return ResourceManager.GetString("OnlineRecoveryStep1.DescTop", resourceCulture);
            }
        }
        
        internal static string OnlineRecoveryStep2_DescTop {
            get {
                return ResourceManager.GetString("OnlineRecoveryStep2.DescTop", resourceCulture);
            }
        }
    }
}
