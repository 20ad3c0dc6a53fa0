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
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        static Resources() {
            resourceCulture = Culture;
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyveTix.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string BackupWizard_RunBackupNow {
            get {
                return ResourceManager.GetString("BackupWizard.RunBackupNow", resourceCulture);
            }
        }
        
        internal static string BackupWizard_RunBackupNowThen {
            get {
                return ResourceManager.GetString("BackupWizard.RunBackupNowThen", resourceCulture);
            }
        }
        
        internal static string BackupWizard_YouLikeToExit {
            get {
                return ResourceManager.GetString("BackupWizard.YouLikeToExit", resourceCulture);
            }
        }
        
        internal static string BackupWizard_YouLikeToExitToClassicView {
            get {
                return ResourceManager.GetString("BackupWizard.YouLikeToExitToClassicView", resourceCulture);
            }
        }
        
        internal static string Buttons_Finish {
            get {
                return ResourceManager.GetString("Buttons.Finish", resourceCulture);
            }
        }
        
        internal static string Buttons_Next {
            get {
                return ResourceManager.GetString("Buttons.Next", resourceCulture);
            }
        }
        
        internal static string Global_AllFilesAndFolders {
            get {
                return ResourceManager.GetString("Global.AllFilesAndFolders", resourceCulture);
            }
        }
        
        internal static string Global_UndefinedFileType {
            get {
                return ResourceManager.GetString("Global.UndefinedFileType", resourceCulture);
            }
        }
        
        internal static string MB_Error {
            get {
                return ResourceManager.GetString("MB.Error", resourceCulture);
            }
        }
        
        internal static string MB_ErrorRefreshFromServer {
            get {
                return ResourceManager.GetString("MB.ErrorRefreshFromServer", resourceCulture);
            }
        }
        
        internal static string MB_OnlineRecovery_FileNotSelect {
            get {
                return ResourceManager.GetString("MB.OnlineRecovery.FileNotSelect", resourceCulture);
            }
        }
        
        internal static string MB_OnlineRecovery_PleaseSelectFile {
            get {
                return ResourceManager.GetString("MB.OnlineRecovery.PleaseSelectFile", resourceCulture);
            }
        }
        
        internal static string MB_OnlineRecovery_PleaseSelectLocation {
            get {
                return ResourceManager.GetString("MB.OnlineRecovery.PleaseSelectLocation", resourceCulture);
            }
        }
        
        internal static string MB_OnlineRecovery_SearchResult {
            get {
                return ResourceManager.GetString("MB.OnlineRecovery.SearchResult", resourceCulture);
            }
        }
        
        internal static string MB_OnlineRecovery_SearchResultNoResults {
            get {
                return ResourceManager.GetString("MB.OnlineRecovery.SearchResultNoResults", resourceCulture);
            }
        }
        
        internal static string MB_OnlineRecovery_YouLikeToExit {
            get {
                return ResourceManager.GetString("MB.OnlineRecovery.YouLikeToExit", resourceCulture);
            }
        }
        
        internal static string MB_OnlineRecovery_YouLikeToExitToClassicView {
            get {
                return ResourceManager.GetString("MB.OnlineRecovery.YouLikeToExitToClassicView", resourceCulture);
            }
        }
        
        internal static string MB_OnlineWizard_Calculating_size {
            get {
                return ResourceManager.GetString("MB.OnlineWizard_Calculating_size", resourceCulture);
            }
        }
        
        internal static string MB_OnlineWizard_No_files_selected {
            get {
                return ResourceManager.GetString("MB.OnlineWizard_No_files_selected", resourceCulture);
            }
        }
        
        internal static string MB_RecoverTo_NoFolderSelected {
            get {
                return ResourceManager.GetString("MB.RecoverTo_NoFolderSelected", resourceCulture);
            }
        }
        
        internal static string MB_RecoveryInfoTimeoutExpired {
            get {
                return ResourceManager.GetString("MB.RecoveryInfoTimeoutExpired", resourceCulture);
            }
        }
        
        internal static string MB_UnableCreateSchedule {
            get {
                return ResourceManager.GetString("MB.UnableCreateSchedule", resourceCulture);
            }
        }
        
        internal static string OnlineBackup_Sheduler_AllowToRun {
            get {
                return ResourceManager.GetString("OnlineBackup_Sheduler.AllowToRun", resourceCulture);
            }
        }
        
        internal static string OnlineBackup_Sheduler_RunMyBackup {
            get {
                return ResourceManager.GetString("OnlineBackup_Sheduler.RunMyBackup", resourceCulture);
            }
        }
        
        internal static string OnlineBackupStep4_SecondRadioText {
            get {
                return ResourceManager.GetString("OnlineBackupStep4.SecondRadioText", resourceCulture);
            }
        }
        
        internal static string OnlineRecovery_LocationNotSelect {
            get {
                return ResourceManager.GetString("OnlineRecovery.LocationNotSelect", resourceCulture);
            }
        }
        
        internal static string OnlineRecovery_SerachFilterCantBeNull {
            get {
                return ResourceManager.GetString("OnlineRecovery.SerachFilterCantBeNull", resourceCulture);
            }
        }
        
        internal static string OnlineRecovery_WaitData {
            get {
                return ResourceManager.GetString("OnlineRecovery.WaitData", resourceCulture);
            }
        }
        
        internal static string OnlineRecoveryStep3_Summary {
            get {
                return ResourceManager.GetString("OnlineRecoveryStep3.Summary", resourceCulture);
            }
        }
        
        internal static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        internal static string SearchFiles_Date {
            get {
                return ResourceManager.GetString("SearchFiles.Date", resourceCulture);
            }
        }
        
        internal static string SearchFiles_DateAny {
            get {
                return ResourceManager.GetString("SearchFiles.DateAny", resourceCulture);
            }
        }
        
        internal static string SearchFiles_DateToday {
            get {
                return ResourceManager.GetString("SearchFiles.DateToday", resourceCulture);
            }
        }
        
        internal static string SearchFiles_Description {
            get {
                return ResourceManager.GetString("SearchFiles.Description", resourceCulture);
            }
        }
        
        internal static string SearchFiles_NameFile {
            get {
                return ResourceManager.GetString("SearchFiles.NameFile", resourceCulture);
            }
        }
        
        internal static string SearchFiles_NameFileAny {
            get {
                return ResourceManager.GetString("SearchFiles.NameFileAny", resourceCulture);
            }
        }
        
        internal static string SearchFiles_SizeAny {
            get {
                return ResourceManager.GetString("SearchFiles.SizeAny", resourceCulture);
            }
        }
        
        internal static string SearchFiles_SizeEqual {
            get {
                return ResourceManager.GetString("SearchFiles.SizeEqual", resourceCulture);
            }
        }
        
        internal static string SearchFiles_SizeLess {
            get {
                return ResourceManager.GetString("SearchFiles.SizeLess", resourceCulture);
            }
        }
        
        internal static string SearchFiles_SizeMore {
            get {
                return ResourceManager.GetString("SearchFiles.SizeMore", resourceCulture);
            }
        }
        
        internal static string SearchFiles_TypeFile {
            get {
                return ResourceManager.GetString("SearchFiles.TypeFile", resourceCulture);
            }
        }
        
        internal static string SearchFiles_TypeFileAny {
            get {
                return ResourceManager.GetString("SearchFiles.TypeFileAny", resourceCulture);
            }
        }
        
        internal static string SS_Main_NextBackupRun {
            get {
                return ResourceManager.GetString("SS_Main_NextBackupRun", resourceCulture);
            }
        }
        
        internal static string SS_RecoverTo_SelectFolder {
            get {
                return ResourceManager.GetString("SS_RecoverTo_SelectFolder", resourceCulture);
            }
        }
        
        internal static string SSOnlineWizard_of_data_selected {
            get {
                return ResourceManager.GetString("SSOnlineWizard_of_data_selected", resourceCulture);
            }
        }
        
        internal static string SSOnlineWizard_Summary_of_your_data {
            get {
                return ResourceManager.GetString("SSOnlineWizard_Summary_of_your_data", resourceCulture);
            }
        }
        
        internal static string Step1_Calculated {
            get {
                return ResourceManager.GetString("Step1.Calculated", resourceCulture);
            }
        }
        
        internal static string Step1_Processing {
            get {
                return ResourceManager.GetString("Step1.Processing", resourceCulture);
            }
        }
        
        internal static string Step3_EmailReport {
            get {
                return ResourceManager.GetString("Step3.EmailReport", resourceCulture);
            }
        }
        
        internal static string TaskTime_PerformProtection {
            get {
                return ResourceManager.GetString("TaskTime_PerformProtection", resourceCulture);
            }
        }
        
        internal static string WizardSummary_Folder {
            get {
                return ResourceManager.GetString("WizardSummary.Folder", resourceCulture);
            }
        }
        
        internal static string WizardSummary_InProgress {
            get {
                return ResourceManager.GetString("WizardSummary.InProgress", resourceCulture);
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
        
        internal static string OnlineBackupStep4_Desc_NoPMU {
            get {
                return ResourceManager.GetString("OnlineBackupStep4.Desc_NoPMU", resourceCulture);
            }
        }
        
        internal static string OnlineBackupStep4_Desc {
            get {
                return ResourceManager.GetString("OnlineBackupStep4.Desc", resourceCulture);
            }
        }
    }
}
