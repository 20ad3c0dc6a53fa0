namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Represents arguments, used in recovery finished event
	/// </summary>
	public sealed class RecoveryResultEventArgs
	{
		private ResultCode  recoveryResult;
		private readonly string backupSetFullName;

		/// <summary>
		/// The private parameterless constructor means every instance comes from the internal
		/// constructor, so a set name is always supplied from inside this library.
		/// </summary>
		private RecoveryResultEventArgs() {}

		/// <summary>
		/// The constructor of RecoveryResultEventArgs
		/// </summary>
		/// <param name="backupSetFullName"></param>
		/// <param name="recoveryResult"></param>
		internal RecoveryResultEventArgs(string backupSetFullName, ResultCode recoveryResult)
		{
			this.backupSetFullName	= backupSetFullName;
			this.recoveryResult		= recoveryResult;
		}
		/// <summary>
		/// Gets or sets the ResultCode of the recovery process
		/// </summary>
		public ResultCode RecoveryResult
		{
			get
			{
				return recoveryResult;
			}
			// The result stays writable after construction, while the set name is readonly and
			// keeps the value given to the constructor.
			set
			{
				recoveryResult		= value;
			}
		}
		/// <summary>
		/// Gets the string that contains the full name of the backup set
		/// </summary>
		public string BackupSetFullName
		{
			get
			{
				return backupSetFullName;
			}
		}
	}
}
