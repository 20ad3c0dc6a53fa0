namespace ClientApi.LocalBackup.BOs
{
	/// <summary>
	/// Local backup item type
	/// </summary>
	public enum LocalBackupItemType
	{ 
		/// <summary>
		/// No explicit values, so File is 0 and Directory 1 by declaration order.
		/// </summary>
		File, 
		Directory
	}
}
