/*
 * Declares the raw registry entry points in advapi32.dll with the standard calling convention,
 * binding each string-taking call to its ANSI export by exact name, such as RegCreateKeyA. Every
 * string parameter is marshalled as VBByRefStr, so the native side gets a writable ANSI copy and
 * any change is copied back into the caller's string. Keys and handles travel as 32-bit ints, and
 * each method returns the native status code; SetLastError lets callers read the thread's error
 * code afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace UpgradeSolution1Support.PInvoke.UnsafeNative
{
	[SuppressUnmanagedCodeSecurity]
	public static class advapi32
	{
		[DllImport("advapi32.dll", EntryPoint = "RegCloseKey", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int RegCloseKey(int lngRootKey);


		[DllImport("advapi32.dll", EntryPoint = "RegCreateKeyA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int RegCreateKey(int lngRootKey, [In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubKey, ref int phkResult);


		[DllImport("advapi32.dll", EntryPoint = "RegDeleteKeyA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int RegDeleteKey(int lngRootKey, [In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubKey);


		[DllImport("advapi32.dll", EntryPoint = "RegDeleteValueA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int RegDeleteValue(int lngRootKey, [In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName);


		[DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int RegOpenKey(int lngRootKey, [In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubKey, ref int phkResult);


		/// <summary>
		/// lpData is a bare address so the SafeNative overloads can hand a pinned int, a pinned
		/// short or an ANSI string buffer to the same import; lpcbData passes the buffer size in
		/// and gets the data size back.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int RegQueryValueEx(int lngRootKey, [In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int lpReserved, ref int lpType, IntPtr lpData, ref int lpcbData);


		[DllImport("advapi32.dll", EntryPoint = "RegSetValueExA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int RegSetValueEx(int lngRootKey, [In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int Reserved, int dwType, IntPtr lpData, int cbData);

	}
}
