/*
 * Wraps the raw ANSI registry imports with managed signatures; most methods pass their arguments
 * straight through and return the native status code. The value query and set overloads work
 * differently. They put a managed int, short or string into an unmanaged buffer and pass its
 * address. They then read the buffer back into the caller's variable and free it in a finally
 * block, so it is released even when the call throws.
 */
using System;
using System.Runtime.InteropServices;

namespace UpgradeSolution1Support.PInvoke.SafeNative
{
	public static class advapi32
    {
		public static int RegCloseKey(int lngRootKey)
		{
			return UnsafeNative.advapi32.RegCloseKey(lngRootKey);
		}

		public static int RegCreateKey(int lngRootKey, ref string lpSubKey, ref int phkResult)
		{
			return UnsafeNative.advapi32.RegCreateKey(lngRootKey, ref lpSubKey, ref phkResult);
		}

		public static int RegDeleteKey(int lngRootKey, ref string lpSubKey)
		{
			return UnsafeNative.advapi32.RegDeleteKey(lngRootKey, ref lpSubKey);
		}

		public static int RegDeleteValue(int lngRootKey, ref string lpValueName)
		{
			return UnsafeNative.advapi32.RegDeleteValue(lngRootKey, ref lpValueName);
		}

		public static int RegOpenKey(int lngRootKey, ref string lpSubKey, ref int phkResult)
		{
			return UnsafeNative.advapi32.RegOpenKey(lngRootKey, ref lpSubKey, ref phkResult);
		}

		public static int RegQueryValueEx(int lngRootKey, ref string lpValueName, 
			int lpReserved, ref int lpType, ref int lpData, ref int lpcbData)
		{
			int retVal;
			// Pinning boxes a copy of lpData, so the native call writes into that box and the
			// caller sees the result only through the ReadInt32 below.
			GCHandle gcHandle = GCHandle.Alloc(lpData, GCHandleType.Pinned);
			try
			{
                IntPtr ptrDest = gcHandle.AddrOfPinnedObject();
                retVal = UnsafeNative.advapi32.RegQueryValueEx(lngRootKey, ref lpValueName, lpReserved, ref lpType, ptrDest, ref lpcbData);
                // Runs whether or not the call succeeded, so if the call fails without writing,
                // lpData simply keeps its old value.
                lpData = Marshal.ReadInt32(ptrDest);
            }
			finally
			{
				gcHandle.Free();
			}

			return retVal;
		}

		/// <summary>
		/// Same pinning as the DWORD overload, with a 4-byte box, but only the low 16 bits are read
		/// back.
		/// </summary>
		public static int RegQueryValueEx(int lngRootKey, ref string lpValueName, int lpReserved, ref int lpType, ref short lpData, ref int lpcbData)
		{
			int retVal;
			GCHandle gcHandle = GCHandle.Alloc((int)lpData, GCHandleType.Pinned);

			try
			{
				IntPtr ptrDest = gcHandle.AddrOfPinnedObject();
				retVal = UnsafeNative.advapi32.RegQueryValueEx(lngRootKey, ref lpValueName, lpReserved, ref lpType, ptrDest, ref lpcbData);
				lpData = Marshal.ReadInt16(ptrDest);
			}
			finally
			{
				gcHandle.Free();
			}

			return retVal;
		}

		public static int RegQueryValueEx(int lngRootKey, ref string lpValueName,
			int lpReserved, ref int lpType, ref string lpData, ref int lpcbData)
		{
			int retVal;
			// The result buffer is an ANSI copy of lpData, so its capacity follows from the length
			// of the string passed in.
			IntPtr ptrDest = Marshal.StringToHGlobalAnsi(lpData);

			try
			{
				retVal = UnsafeNative.advapi32.RegQueryValueEx(lngRootKey, ref lpValueName, lpReserved, ref lpType, ptrDest, ref lpcbData);
				// PtrToStringAnsi stops at the first zero byte, so lpData becomes the text up to
				// the data's terminator.
				lpData = Marshal.PtrToStringAnsi(ptrDest);
			}
			finally
			{
				Marshal.FreeHGlobal(ptrDest);
			}

			return retVal;
		}

		public static int RegSetValueEx(int lngRootKey, ref string lpValueName, int Reserved, int dwType, ref int lpData, int cbData)
		{
			int retVal;
			GCHandle gcHandle = GCHandle.Alloc(lpData, GCHandleType.Pinned);
			try
			{
                IntPtr ptrDest = gcHandle.AddrOfPinnedObject();
                retVal = UnsafeNative.advapi32.RegSetValueEx(lngRootKey, ref lpValueName, Reserved, dwType, ptrDest, cbData);
                lpData = Marshal.ReadInt32(ptrDest);
            }
			finally
			{
				gcHandle.Free();
			}

			return retVal;
		}
        
		public static int RegSetValueEx(int lngRootKey, ref string lpValueName, int Reserved, int dwType, string lpData, int cbData)
		{
			int retVal;
			// cbData, not the string's length, decides how many bytes of this ANSI copy are
			// stored.
			IntPtr ptrDest = Marshal.StringToHGlobalAnsi(lpData);
			try
			{
				retVal = UnsafeNative.advapi32.RegSetValueEx(lngRootKey, ref lpValueName, Reserved, dwType, ptrDest, cbData);
				lpData = Marshal.PtrToStringAnsi(ptrDest);
			}
			finally
			{
				Marshal.FreeHGlobal(ptrDest);
			}
			
			return retVal;
		}
	}
}
