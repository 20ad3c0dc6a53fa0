namespace LocalBackup.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LocalBackup.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return global::LanriVo.AppSettings.Culture;
            }
        }
        
        internal static string Buttons_Close {
            get {
                return ResourceManager.GetString("Buttons.Close", resourceCulture);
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

        internal static string Buttons_Save
        {
            get
            {
                return ResourceManager.GetString("Buttons.Save", resourceCulture);
            }
        }

        internal static string CreateSchedule {
            get {
                return ResourceManager.GetString("CreateSchedule", resourceCulture);
            }
        }

        internal static string EditSchedule {
            get {
                return ResourceManager.GetString("EditSchedule", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Left_BackupExcludesPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_BackupExcludesPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_BackupLocationPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_BackupLocationPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_BackupModePage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_BackupModePage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_BackupProgressPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_BackupProgressPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_BackupSchedulePage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_BackupSchedulePage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_BackupSettingsPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_BackupSettingsPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_CreateIncremental {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_CreateIncremental", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Left_CustomLocation {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_CustomLocation", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_DefaultLocation {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_DefaultLocation", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_EditScedulePage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_EditScedulePage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_FullBackup {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_FullBackup", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_IncrementalBackup {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_IncrementalBackup", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_ManageLocalBackup {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_ManageLocalBackup", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Left_ManageScheduledBackup
        {
            get
            {
                return ResourceManager.GetString("LocalBackupStepForm.Left_ManageScheduledBackup", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Left_ManageSchedules {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_ManageSchedules", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_RestoreDestinationPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_RestoreDestinationPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_RestoreFilesetPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_RestoreFilesetPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_RestoreLocationPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_RestoreLocationPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_RestoreModePage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_RestoreModePage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_RestoreProgressPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_RestoreProgressPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_RestoreSettingsPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_RestoreSettingsPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_SelectExisting {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_SelectExisting", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_SetupIncrementalBackup {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_SetupIncrementalBackup", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_SummaryPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_SummaryPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Left_WhatDoYouWantToBackup {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Left_WhatDoYouWantToBackup", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Left_WhatDoYouWantToBackup_Note
        {
            get
            {
                return ResourceManager.GetString("LocalBackupStepForm.Left_WhatDoYouWantToBackup_Note", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Step {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Step", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_BackupExcludesPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_BackupExcludesPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_BackupLocationPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_BackupLocationPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_BackupModePage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_BackupModePage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_BackupProgressPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_BackupProgressPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_BackupSchedulePage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_BackupSchedulePage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_BackupSettingsPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_BackupSettingsPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_EditScedulePage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_EditScedulePage", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Title_ManageLocalBackup {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_ManageLocalBackup", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Title_ManageScheduledBackup
        {
            get
            {
                return ResourceManager.GetString("LocalBackupStepForm.Title_ManageScheduledBackup", resourceCulture);
            }
        }

        internal static string LocalBackupStepForm_Title_RestoreDestinationPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_RestoreDestinationPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_RestoreFilesetPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_RestoreFilesetPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_RestoreLocationPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_RestoreLocationPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_RestoreModePage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_RestoreModePage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_RestoreProgressPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_RestoreProgressPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_RestoreSettingsPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_RestoreSettingsPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_SetupIncrementalBackup {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_SetupIncrementalBackup", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_SummaryPage {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_SummaryPage", resourceCulture);
            }
        }
        
        internal static string LocalBackupStepForm_Title_WhatDoYouWantToBackup {
            get {
                return ResourceManager.GetString("LocalBackupStepForm.Title_WhatDoYouWantToBackup", resourceCulture);
            }
        }
        
        internal static string LocalWizardSummary_Article_A {
            get {
                return ResourceManager.GetString("LocalWizardSummary.Article_A", resourceCulture);
            }
        }

        internal static string LocalWizardSummary_Article_An
        {
            get
            {
                return ResourceManager.GetString("LocalWizardSummary.Article_An", resourceCulture);
            }
        }

        internal static string LocalWizardSummary_SecondRadioText {
            get {
                return ResourceManager.GetString("LocalWizardSummary.SecondRadioText", resourceCulture);
            }
        }
        
        internal static string LocalWizardSummary_SummaryIncremantal {
            get {
                return ResourceManager.GetString("LocalWizardSummary.SummaryIncremantal", resourceCulture);
            }
        }
        
        internal static string LocalWizardSummary_SummaryIncremantalFull {
            get {
                return ResourceManager.GetString("LocalWizardSummary.SummaryIncremantalFull", resourceCulture);
            }
        }
        
        internal static string LocalWizardSummary_SummaryIncremantalFullWithSchedule {
            get {
                return ResourceManager.GetString("LocalWizardSummary.SummaryIncremantalFullWithSchedule", resourceCulture);
            }
        }
        
        internal static string LocalWizardSummary_SummaryIncremantalWithSchedule {
            get {
                return ResourceManager.GetString("LocalWizardSummary.SummaryIncremantalWithSchedule", resourceCulture);
            }
        }
        
        internal static string LocalWizardSummary_SummaryNotIncremantal {
            get {
                return ResourceManager.GetString("LocalWizardSummary.SummaryNotIncremantal", resourceCulture);
            }
        }
        
        internal static string LocalWizardSummary_SummaryNotIncremantalWithSchedule {
            get {
                return ResourceManager.GetString("LocalWizardSummary.SummaryNotIncremantalWithSchedule", resourceCulture);
            }
        }

        internal static string MB_ConfirmEditFileSet {
            get {
                return ResourceManager.GetString("MB.ConfirmEditFileSet", resourceCulture);
            }
        }

        internal static string MB_EditTask_Replace {
            get {
                return ResourceManager.GetString("MB.EditTask.Replace", resourceCulture);
            }
        }

        internal static string MB_EditTask_TaskExists {
            get {
                return ResourceManager.GetString("MB.EditTask.TaskExists", resourceCulture);
            }
        }

        internal static string MB_Error {
            get {
                return ResourceManager.GetString("MB.Error", resourceCulture);
            }
        }

        internal static string MB_LocalBackupContainer_FileBusy {
            get {
                return ResourceManager.GetString("MB.LocalBackupContainer.FileBusy", resourceCulture);
            }
        }

        internal static string MB_LocalBackupContainer_LocalBackup {
            get {
                return ResourceManager.GetString("MB.LocalBackupContainer.LocalBackup", resourceCulture);
            }
        }

        internal static string MB_LocalBackupContainer_RunBackup {
            get {
                return ResourceManager.GetString("MB.LocalBackupContainer.RunBackup", resourceCulture);
            }
        }
        
        internal static string MB_SceduleSet_RunTask {
            get {
                return ResourceManager.GetString("MB.SceduleSet.RunTask", resourceCulture);
            }
        }
        
        internal static string MB_SchedulerNotSupported {
            get {
                return ResourceManager.GetString("MB.SchedulerNotSupported", resourceCulture);
            }
        }
        
        internal static string MB_ScheduleSet_DeleteAllTasks {
            get {
                return ResourceManager.GetString("MB.ScheduleSet_DeleteAllTasks", resourceCulture);
            }
        }
        
        internal static string MB_ScheduleSet_WantDeleteBackup {
            get {
                return ResourceManager.GetString("MB.ScheduleSet_WantDeleteBackup", resourceCulture);
            }
        }
        
        internal static string MB_UnableCreateSchedule {
            get {
                return ResourceManager.GetString("MB.UnableCreateSchedule", resourceCulture);
            }
        }
        
        internal static string MB_Warning {
            get {
                return ResourceManager.GetString("MB.Warning", resourceCulture);
            }
        }
    }
}
