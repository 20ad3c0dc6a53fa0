/*
 * Categories passed with each SysLog entry; VSBackup's snapshot messages use the VSBackup member.
 */
namespace LanriVo
{
    public enum TypeLog
    {
        /// <summary>
        /// Starting at 1 gives every later member the next number, so no category equals zero.
        /// </summary>
        Empty = 1,
        LoadRecoverData,
        RecoveryMax,
        FillRecoverdataFromDB,
        fmMessage,
        RecoverFilesFromServer,
        RecoveryProviders,
        LiveProtect,
        LocalBackup,
        UnInstallCleaner,
        XFile,
        XFileClient,
        VSBackup,
        VSBackupClient,
        FileWatcher,
        WiseApi,
        NtiApi, 
        PresentationApi,
        RenroZo
    }
}
