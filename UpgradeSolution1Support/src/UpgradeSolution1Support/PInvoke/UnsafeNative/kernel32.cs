/*
 * Declares two kernel32 imports: CopyMemory, bound to RtlMoveMemory, copies a byte count between
 * raw addresses, and lstrcat, bound to lstrcatA, appends the second ANSI string onto the first in
 * place, both strings passed as VBByRefStr.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace UpgradeSolution1Support.PInvoke.UnsafeNative
{
	[SuppressUnmanagedCodeSecurity]
	public static class kernel32
	{
		[DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern void CopyMemory(IntPtr dest, IntPtr source, int bytes);

		[DllImport("kernel32.dll", EntryPoint = "lstrcatA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int lstrcat([In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString1, [In, Out, MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString2);
	}
}
