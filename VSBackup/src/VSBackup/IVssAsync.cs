namespace VSBackup
{
	/// <summary>
	/// Summary description for IVssAsync.
	/// </summary>
	public interface IVssAsync
	{
        void Cancel();
        void QueryStatus(out int pHrResult, ref int pReserved);
        void Wait(uint dwMilliseconds);
	}
}
