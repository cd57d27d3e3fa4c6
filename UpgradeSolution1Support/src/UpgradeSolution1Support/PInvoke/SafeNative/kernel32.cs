using System;
using System.Runtime.InteropServices;

namespace UpgradeSolution1Support.PInvoke.SafeNative
{
	/// <summary>
	/// Managed-side wrappers that hide pinning and unmanaged buffers from callers.
	/// </summary>
	public static class kernel32
    {
		/// <summary>
		/// Copies a block of memory from one location to another. Use it only if you need to modify parameters.
		/// </summary>
		/// <param name="dest">Address of the starting location to which the bytes will be copied.</param>
		/// <param name="source">Address of the starting location from where the bytes will be copied.</param>
		/// <param name="bytes">the length of the block of memory to be copied, in bytes.</param>
		public static void CopyMemory(ref int dest, string source, int bytes)
		{
			// Pins a boxed copy of dest and makes an ANSI copy of source. Both are released in the
			// finally block in any case.
			GCHandle gcHandle = GCHandle.Alloc(dest, GCHandleType.Pinned);
			IntPtr ptrSrc = Marshal.StringToHGlobalAnsi(source);
			try
			{
				IntPtr ptrDest = gcHandle.AddrOfPinnedObject();
				// At most 4 bytes fit in the pinned int. bytes above 4 writes past it, and bytes
				// beyond the ANSI source reads past that buffer.
				UnsafeNative.kernel32.CopyMemory(ptrDest, ptrSrc, bytes);
				source = Marshal.PtrToStringAnsi(ptrSrc);
				// Picks up the copied bytes; with fewer than 4 bytes the rest keeps the original
				// dest bits.
				dest = Marshal.ReadInt32(ptrDest);
			}
			finally
			{
				gcHandle.Free();
				Marshal.FreeHGlobal(ptrSrc);
			}
		}

		public static int lstrcat(ref string lpString1, ref string lpString2)
		{
			return UnsafeNative.kernel32.lstrcat(ref lpString1, ref lpString2);
		}
	}
}
