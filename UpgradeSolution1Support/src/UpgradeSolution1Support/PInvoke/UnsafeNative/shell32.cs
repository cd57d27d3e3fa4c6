/*
 * Declares the shell32 folder-browser imports. SHBrowseForFolder takes the browse info block by
 * reference and returns the chosen item's ID list as an int; SHGetPathFromIDList writes that
 * item's path into a VBByRefStr buffer and returns nonzero on success.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace UpgradeSolution1Support.PInvoke.UnsafeNative
{
	[SuppressUnmanagedCodeSecurity]
    public static class shell32
	{
        [DllImport("shell32.dll", EntryPoint = "SHBrowseForFolder", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int SHBrowseForFolder(ref Structures.BrowseInfo lpbi);

        [DllImport("shell32.dll", EntryPoint = "SHGetPathFromIDList", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int SHGetPathFromIDList(int pidList, [In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer);
	}
}
