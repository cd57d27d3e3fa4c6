/*
 * Passes the folder browser and ID-list path calls straight through to the raw shell32 imports,
 * returning their results unchanged.
 */
namespace UpgradeSolution1Support.PInvoke.SafeNative
{
	public static class shell32
    {
		public static int SHBrowseForFolder(ref UnsafeNative.Structures.BrowseInfo lpbi)
		{
			return UnsafeNative.shell32.SHBrowseForFolder(ref lpbi);
		}

		public static int SHGetPathFromIDList(int pidList, ref string lpBuffer)
		{
			return UnsafeNative.shell32.SHGetPathFromIDList(pidList, ref lpBuffer);
		}
	}
}
