/*
 * Exposes localized user-interface strings as static read-only properties, each fetching one named
 * entry from the embedded resource table SStorageLib.SR through a single shared ResourceManager.
 * Every getter passes the shared ci culture, so assigning ci once switches the language of all
 * later lookups across the class and its nested groups. Nothing is cached here; each property read
 * is a fresh lookup, so a change to ci takes effect on the next read. Nested structs group further
 * strings whose keys carry a dotted prefix equal to the struct name.
 */
namespace SStorageLib
{
    using System.Globalization;
    using System.Resources;

    internal sealed class SR
    {
        /// <summary>
        /// Culture used by every lookup below. It starts null, and ResourceManager.GetString treats
        /// a null culture as the calling thread's CurrentUICulture, so until this is assigned the
        /// text follows the thread's UI language. It is static and unsynchronized, so one
        /// assignment applies to every thread at once.
        /// </summary>
        public static CultureInfo ci ;

        /// <summary>
        /// Private so no instance can be created; every member is static.
        /// </summary>
        private SR()
        {
        }

        /// <summary>
        /// Each getter is a plain lookup: if the key has no entry for ci, ResourceManager falls
        /// back through parent cultures to the neutral resources, and returns null if the key
        /// exists nowhere, so callers can receive null rather than an exception.
        /// </summary>
        public static string Folder
        {
            get
            {
                return _rm.GetString("Folder", ci);
            }
        }

        /// <summary>
        /// Property names are upper-cased while keys keep their own casing, such as Wait here;
        /// lookups are case-sensitive by default, so a key must match the resource file exactly.
        /// </summary>
        public static string WAIT
        {
            get
            {
                return _rm.GetString("Wait", ci);
            }
        }

        public static string FOLDERS
        {
            get
            {
                return _rm.GetString("Folders", ci);
            }
        }

        public static string PROTECTED
        {
            get
            {
                return _rm.GetString("Protected", ci);
            }
        }

        public static string SEARCH
        {
            get
            {
                return _rm.GetString("Search", ci);
            }
        }

        public static string STOP
        {
            get
            {
                return _rm.GetString("Stop", ci);
            }
        }

        public static string GLOB_NO_INTERNET
        {
            get
            {
                return _rm.GetString("Glob_No_Internet", ci);
            }
        }

        /// <summary>
        /// The SOSCl_ prefix is part of the key itself; renaming the property is harmless, but
        /// renaming the key breaks the lookup unless the resource file changes too.
        /// </summary>
        public static string SOSCL_CHANGE_PASS
        {
            get
            {
                return _rm.GetString("SOSCl_ChangePass", ci);
            }
        }

        public static string SOSCL_DELETE_ACCOUNT_QUESTION
        {
            get
            {
                return _rm.GetString("SOSCl_DeleteAccountQuestion", ci);
            }
        }

        public static string SOSCL_CHECK_ACCOUNT
        {
            get
            {
                return _rm.GetString("SOSCl_CheckAccount", ci);
            }
        }

        public static string SS_CTA_SERVER_ERROR
        {
            get
            {
                return _rm.GetString("SS_CTA_ServerError", ci);
            }
        }

        public static string SS_LOGIN_PASSWORD_INCORRECT
        {
            get
            {
                return _rm.GetString("SS_Login_PasswordIncorrect", ci);
            }
        }

        /// <summary>
        /// Keys with the SS_Login_ and SS_Main_ prefixes map to properties that upper-case the same
        /// words, so the key can usually be read off the property name; check the getter where the
        /// two differ.
        /// </summary>
        public static string SS_LOGIN_DELETE_ACCOUNT
        {
            get
            {
                return _rm.GetString("SS_Login_DeleteAccount", ci);
            }
        }

        public static string SS_MAIN_APP_RUNNING
        {
            get
            {
                return _rm.GetString("SS_Main_AppIsRunning", ci);
            }
        }

        public static string SS_MAIN_ERROR_REFRESH_FROM_SERVER
        {
            get
            {
                return _rm.GetString("SS_Main_ErrorRefreshFromServer", ci);
            }
        }

        public static string SS_MAIN_LVI_ERROR_REFRESH
        {
            get
            {
                return _rm.GetString("SS_Main_LVI_ErrorRefresh", ci);
            }
        }

        public static string SS_MAIN_NO_BACKUPED_FILES
        {
            get
            {
                return _rm.GetString("SS_Main_NoBackupedFiles", ci);
            }
        }

        /// <summary>
        /// This key keeps SERVER_ERROR in capitals, unlike its neighbours, and must match the
        /// resource entry letter for letter.
        /// </summary>
        public static string SS_LOGIN_SERVER_ERROR
        {
            get
            {
                return _rm.GetString("SS_Login_SERVER_ERROR", ci);
            }
        }

        /// <summary>
        /// Reads the entry SS_Main_UserAutentication; the key, not the property name, decides which
        /// text is returned, so search by key when tracing where this text comes from.
        /// </summary>
        public static string ss_MAIN_AccountUpdateInfo
        {
            get
            {
                return _rm.GetString("SS_Main_UserAutentication", ci);
            }
        }

        public static string SS_MAIN_AUTH_LOGIN
        {
            get
            {
                return _rm.GetString("SS_Main_Auth_Login", ci);
            }
        }

        public static string SS_MAIN_AUTH_ACCOUNT_SIZE
        {
            get
            {
                return _rm.GetString("SS_Main_Auth_AccountSize", ci);
            }
        }

        public static string SS_MAIN_AUTH_USED_SPACE
        {
            get
            {
                return _rm.GetString("SS_Main_Auth_UsedSpace", ci);
            }
        }

        public static string SS_MAIN_AUTH_EXP_DATE
        {
            get
            {
                return _rm.GetString("SS_Main_Auth_ExpirationDate", ci);
            }
        }

        /// <summary>
        /// The common-file strings from here to SS_MAIN_COMMON_FILE_PDF follow one pattern:
        /// property SS_MAIN_COMMON_FILE_X reads key SS_Main_CommonFile_X, for example MSWORD reads
        /// SS_Main_CommonFile_MSWord.
        /// </summary>
        public static string SS_MAIN_COMMON_FILE_MSOFFICE
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_MSOffice", ci);
            }
        }

        public static string SS_MAIN_COMMON_FILE_MSWORD
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_MSWord", ci);
            }
        }

        public static string SS_MAIN_COMMON_FILE_MSEXCEL
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_MSExcel", ci);
            }
        }

        public static string SS_MAIN_COMMON_FILE_MSACCESS
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_MSAccess", ci);
            }
        }

        public static string SS_MAIN_COMMON_FILE_MSOUTLOOK
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_MSOutlook", ci);
            }
        }

        public static string SS_MAIN_COMMON_FILE_MSPOWERPOINT
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_MSPowerpoint", ci);
            }
        }

        public static string SS_MAIN_COMMON_FILE_MSOUTLOOK_EXPRESS
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_MSOutlookExpress", ci);
            }
        }

        public static string SS_MAIN_COMMON_FILE_DAT
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_Dat", ci);
            }
        }

        public static string SS_MAIN_COMMON_FILE_PDF
        {
            get
            {
                return _rm.GetString("SS_Main_CommonFile_PDF", ci);
            }
        }

        public static string SS_MAIN_ACCOUNT_LOCKED_PMU
        {
            get
            {
                return _rm.GetString("SS_Main_AccountLockedByPMU", ci);
            }
        }

        public static string SS_MAIN_ERROR_REFRESHING_DATA
        {
            get
            {
                return _rm.GetString("SS_Main_ErrorRefreshingData", ci);
            }
        }

        public static string SS_MAIN_FILES_HAVE_BEEN_FOUND
        {
            get
            {
                return _rm.GetString("SS_Main_FilesHaveBeenFound", ci);
            }
        }

        public static string SS_MAIN_STOP_PROTECT_OBJECTS_QUESTION
        {
            get
            {
                return _rm.GetString("SS_Main_StopProtectObjectsQuestion", ci);
            }
        }

        public static string SS_MAIN_PROTECT_FILE_PROCESSED
        {
            get
            {
                return _rm.GetString("SS_Main_ProtectFile_Processed", ci);
            }
        }

        public static string SS_MAIN_SEARCH_FILES_WRONG_PATH
        {
            get
            {
                return _rm.GetString("SS_Main_SearchFiles_WrongPath", ci);
            }
        }

        public static string SS_MAIN_HIDE_SHOW_PANEL
        {
            get
            {
                return _rm.GetString("SS_Main_HideShowPanel", ci);
            }
        }

        /// <summary>
        /// The four page properties drop the TCALL part of their names in their keys:
        /// SS_MAIN_TCALL_PAGE1 reads SS_Main_Page1, and so on up to Page4.
        /// </summary>
        public static string SS_MAIN_TCALL_PAGE1
        {
            get
            {
                return _rm.GetString("SS_Main_Page1", ci);
            }
        }

        public static string SS_MAIN_TCALL_PAGE2
        {
            get
            {
                return _rm.GetString("SS_Main_Page2", ci);
            }
        }

        public static string SS_MAIN_TCALL_PAGE3
        {
            get
            {
                return _rm.GetString("SS_Main_Page3", ci);
            }
        }

        public static string SS_MAIN_TCALL_PAGE4
        {
            get
            {
                return _rm.GetString("SS_Main_Page4", ci);
            }
        }

        public static string SS_MAIN_RESTART_APPLICATION
        {
            get
            {
                return _rm.GetString("SS_Main_RestartApplication", ci);
            }
        }

        public static string SS_MAIN_TOO_LONG_PATH
        {
            get
            {
                return _rm.GetString("SS_Main_TooLongPath", ci);
            }
        }

        public static string SSONLINEWIZARD_RECOVER_DESCRIPTION
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_RecoverDescription", ci);
            }
        }

        public static string SSONLINEWIZARD_WHAT_YOU_LIKE_TO_DO
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_WhatYouLikeToDo", ci);
            }
        }

        public static string SSONLINEWIZARD_INTRODUCTION
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Introduction", ci);
            }
        }

        public static string SSONLINEWIZARD_BELNETIA_INTRODUCTION
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Belnetia_Introduction", ci);
            }
        }
        

        public static string SSONLINEWIZARD_WELCOME
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Welcome", ci);
            }
        }

        /// <summary>
        /// Wizard keys use the SSOnlineWizard_ prefix with mixed casing;
        /// SSONLINEWIZARD_LOCALBACKUP_SETUP, for example, reads SSOnlineWizard_LocalBackupSetup.
        /// </summary>
        public static string SSONLINEWIZARD_LOCALBACKUP_SETUP
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_LocalBackupSetup", ci);
            }
        }

        public static string SSONLINEWIZARD_LOCALRECOVER_DESCRIPTION
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_LocalRecoverDescription", ci);
            }
        }

        public static string SSONLINEWIZARD_BACKUP_SETUP
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_BackupSetup", ci);
            }
        }

        public static string SSONLINEWIZARD_BACKUP_MANAGE
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_BackupManage", ci);
            }
        }

        /// <summary>
        /// Unlike the properties above, this one has exactly the same spelling as its key,
        /// GetMoreStorageSpace.
        /// </summary>
        public static string GetMoreStorageSpace
        {
            get
            {
                return _rm.GetString("GetMoreStorageSpace", ci);
            }
        }





        /// <summary>
        /// Shared lookup for every property, including those in the nested structs. The base name
        /// must equal the manifest name of the embedded resources, namespace plus SR, and
        /// typeof(SR).Assembly makes it search this assembly and its satellite assemblies for
        /// culture-specific versions. Declaring it after the properties is fine, because static
        /// field initializers run before any static member first reads it.
        /// </summary>
        private static ResourceManager _rm  =  new ResourceManager("SStorageLib.SR", typeof(SR).Assembly);

        /// <summary>
        /// The nested structs only group related strings. As nested types they can read the private
        /// _rm and the shared ci, so they use the same resources and culture as the outer class.
        /// Their keys take the form StructName.Entry, joined by a dot.
        /// </summary>
        internal struct Wizard
        {
            /// <summary>
            /// A static property on a struct needs no struct value, and it reads the outer class's
            /// current culture on each call.
            /// </summary>
            public static string WouldYouLikeToExit
            {
                get
                {
                    return _rm.GetString("Wizard.WouldYouLikeToExit", ci);
                }
            }
        }

        internal struct ChangePassword
        {
            public static string ErrorChangingPassword
            {
                get
                {
                    return _rm.GetString("ChangePassword.ErrorChangingPassword", ci);
                }
            }
        }

        internal struct BackupFileList
        {
            public static string ErrorTryProtectFile
            {
                get
                {
                    return _rm.GetString("BackupFileList.ErrorTryProtectFile", ci);
                }
            }

            public static string ErrorTryProtectFolder
            {
                get
                {
                    return _rm.GetString("BackupFileList.ErrorTryProtectFolder", ci);
                }
            }

            public static string FinishOneStepAsyncCalculate
            {
                get
                {
                    return _rm.GetString("BackupFileList.FinishOneStepAsyncCalculate", ci);
                }
            }
        }

        /// <summary>
        /// Strings grouped under the Main. prefix; keys are matched letter for letter, so changing
        /// a key here without the same change in the resource file makes the lookup return null.
        /// </summary>
        internal struct Main
        {
            public static string AvailableSpaceExceededFile
            {
                get
                {
                    return _rm.GetString("Main.AvailableSpaceExceededFile", ci);
                }
            }

            public static string AvailableSpaceExceededFolder
            {
                get
                {
                    return _rm.GetString("Main.AvailableSpaceExceededFolder", ci);
                }
            }

            /// <summary>
            /// The key Main.ErrorTryinToProtect is used exactly as written and must stay identical
            /// to the resource entry.
            /// </summary>
            public static string ErrorTryinToProtect
            {
                get
                {
                    return _rm.GetString("Main.ErrorTryinToProtect", ci);
                }
            }

            public static string AvailableSpaceExceededFF
            {
                get
                {
                    return _rm.GetString("Main.AvailableSpaceExceededFF", ci);
                }
            }

            public static string PMUMessage
            {
                get
                {
                    return _rm.GetString("Main.PMUMessage", ci);
                }
            }

            public static string PMUOrder
            {
                get
                {
                    return _rm.GetString("Main.PMUOrder", ci);
                }
            }

            public static string PMURunBackup
            {
                get
                {
                    return _rm.GetString("Main.PMURunBackup", ci);
                }
            }

            public static string NotExist
            {
                get
                {
                    return _rm.GetString("Main.NotExist", ci);
                }
            }

            /// <summary>
            /// Reads the Main.Date entry, which is resource text for the culture ci, not a date
            /// value.
            /// </summary>
            public static string Date
            {
                get
                {
                    return _rm.GetString("Main.Date", ci);
                }
            }

            public static string PasswordCannotBeChanged
            {
                get
                {
                    return _rm.GetString("Main.PasswordCannotBeChanged", ci);
                }
            }

            public static string WrongStartingDate
            {
                get
                {
                    return _rm.GetString("Main.WrongStartingDate", ci);
                }
            }
        }

        /// <summary>
        /// The lower-case struct name is reused as the key prefix, so this getter reads
        /// ucOpChangePassword.PasswordChangeSuccess.
        /// </summary>
        internal struct ucOpChangePassword
        {
            public static string PasswordChangeSuccess
            {
                get
                {
                    return _rm.GetString("ucOpChangePassword.PasswordChangeSuccess", ci);
                }
            }
        }
    }
}
