/*
 * Holds the folder-browse info block as eight 32-bit integers in declaration order, the layout
 * SHBrowseForFolder receives by reference.
 */
using System;
using System.Security;

namespace UpgradeSolution1Support.PInvoke.UnsafeNative
{
	[SuppressUnmanagedCodeSecurity]
	public static class Structures
	{
		[Serializable]
		public struct BrowseInfo
		{
			public int hwndOwner;
			public int pIDLRoot;
			public int pszDisplayName;
			public int lpszTitle;
			public int ulFlags;
			public int lpfnCallback;
			public int lParam;
			public int iImage;
		}
	}
}
