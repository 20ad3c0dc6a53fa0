namespace VSBackup
{
	public partial class CopyFileProcess
	{
		/// <summary>
		/// Snapshot already takes the Vista IVSS on Vista, so the copy through the snapshot is the
		/// same as on XP.
		/// </summary>
		private void VscsCopyVista()
		{
			VscsCopyXP();
		}
	}
}
