/*
 * Names four folder choices, each pinned to an explicit integer value.
 */
using LanriVo;

namespace SStorageLib
{
	public enum CommonFolder : int
	{
		Desktop = 0,
		Favorites = 1,
		Personal = 2,
		MyPictures = 3
	}
}
