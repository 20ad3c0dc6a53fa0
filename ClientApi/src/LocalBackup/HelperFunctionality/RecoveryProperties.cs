/*
 * Holds the options for one recovery, and each setter also records that its option was assigned.
 * SetRecoveryProperties reads these flags and applies only the assigned options, leaving the rest
 * untouched. The recovery location is the exception: it is set to the original location whenever
 * RecoveryPath was not assigned. The flags are never cleared, so an instance keeps applying every
 * option that was ever set on it.
 */
using ClientApi.LocalBackup.BOs;

namespace ClientApi.LocalBackup.HelperFunctionality
{
    /// <summary>
    /// Represents recovery properties.
    /// </summary>
    public sealed class RecoveryProperties
    {
        #region Fields

        private string[] filesToRecover;
        private string[] directoriesToRecover;
        private string recoveryPath;
        private bool setCurrentDateTime;
        private LocalOverwriteMode overwriteMode;
        private bool setFileSystemPrivileges;
        private string password;

        /// <summary>
        /// One flag covers both item lists. Assigning only FilesToRecover also brings in the
        /// directory list, which must then be non-null.
        /// </summary>
        private bool itemsToRecoveryEdited = false;
        private bool recoveryPathEdited = false;
        private bool setCurrentDateTimeEdited = false;
        private bool overwriteModeEdited = false;
        private bool setFileSystemPrivilegesEdited = false;
        private bool passwordEdited = false;

        #endregion

        #region Properties
        /// <summary>
        /// Sets or gets file paths to recover.
        /// </summary>
        public string[] FilesToRecover
        {
            get { return filesToRecover; }
            set
            {
                filesToRecover = value;
                // Any assignment counts as an edit, even null or an unchanged value.
                itemsToRecoveryEdited = true;
            }
        }

        /// <summary>
        /// Sets or gets directory paths to recover.
        /// </summary>
        public string[] DirectoriesToRecover
        {
            get { return directoriesToRecover; }
            set
            {
                directoriesToRecover = value;
                itemsToRecoveryEdited = true;
            }
        }

        /// <summary>
        /// Sets or gets recovery path
        /// </summary>
        public string RecoveryPath
        {
            get { return recoveryPath; }
            set
            {
                recoveryPath = value;
                // Assigning null still sets the flag, so a null custom location is passed on to
                // the recovery.
                recoveryPathEdited = true;
            }
        }

        /// <summary>
        /// Sets or gets "set current date/time" option.
        /// </summary>
        public bool SetCurrentDateTime
        {
            get { return setCurrentDateTime; }
            set
            {
                setCurrentDateTime = value;
                // Assigning false also sets the flag, so false is then applied rather than
                // skipped.
                setCurrentDateTimeEdited = true;
            }
        }

        /// <summary>
        /// Sets or gets overwrite mode.
        /// </summary>
        public LocalOverwriteMode OverwriteMode
        {
            get { return overwriteMode; }
            set
            {
                overwriteMode = value;
                overwriteModeEdited = true;
            }
        }

        /// <summary>
        /// Set of gets "set file system privileges" option.
        /// </summary>
        public bool SetFileSystemPrivileges
        {
            get { return setFileSystemPrivileges; }
            set
            {
                setFileSystemPrivileges = value;
                setFileSystemPrivilegesEdited = true;
            }
        }

        /// <summary>
        /// Sets or gets password.
        /// </summary>
        public string Password
        {
            get { return password; }
            set
            {
                // Stored as given, and passed to the recovery only when this flag is set.
                password = value;
                passwordEdited = true;
            }
        }

        /// <summary>
        /// Read-only; no member here clears any of these flags.
        /// </summary>
        public bool ItemsToRecoveryEdited
        {
            get { return itemsToRecoveryEdited; }
        }

        public bool RecoveryPathEdited
        {
            get { return recoveryPathEdited; }
        }

        public bool SetCurrentDateTimeEdited
        {
            get { return setCurrentDateTimeEdited; }
        }

        public bool OverwriteModeEdited
        {
            get { return overwriteModeEdited; }
        }

        public bool PasswordEdited
        {
            get { return passwordEdited; }
        }

        public bool SetFileSystemPrivilegesEdited
        {
            get { return setFileSystemPrivilegesEdited; }
        }
        #endregion
    }
}
