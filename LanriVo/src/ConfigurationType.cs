/*
 * Enumerates eleven configuration kinds, numbered explicitly from 0 to 10.
 */
namespace LanriVo
{
	public enum ConfigurationType
	{
		IxroTix = 0,
		SOS = 1,
		OEMReady = 2,
		ITEngine = 3,
		GetTaskWorkorderUpdate = 4,
		VisualWorkAgent = 5,
		Torritix = 6,
		LocalBackup = 7,
		BriveDor = 8,
		DaltaVex = 9,
		CSWS = 10
	}
}
