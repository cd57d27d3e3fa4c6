/*
 * Wraps Win32 calls for two jobs: matching text against the start of strings in an ordered
 * collection and showing the shell folder picker, and reading, writing, creating and deleting
 * registry keys and values through advapi32 handles. Each registry method opens or creates a key,
 * makes its call, then closes the handle. Every return code goes into one shared static field that
 * later calls overwrite. RunDemo chains these methods: it creates keys, writes a text value and a
 * number, reads them back, overwrites one value, deletes another, deletes keys, then exits the
 * process.
 */
using System;
using UpgradeHelpers.Helpers;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Windows.Forms;
using UpgradeSolution1Support.PInvoke.SafeNative;
using Microsoft.VisualBasic;

internal static class PathUtils
{
	/// <summary>
	/// Walks the collection by position with a 1-based counter and returns true on the first entry
	/// that equals the leading characters of text. For text "abc" and entries "x" and "ab", the
	/// second entry matches. An empty collection returns false, and the cast throws if an entry is
	/// not a string.
	/// </summary>
	internal static bool StartsWithAnyValue(OrderedDictionary values, string text)
	{
		string value = String.Empty;
		int count = values.Count;
		int index = 1;
		while (index <= count)
		{
			value = (string)values[index - 1];
			// The length check keeps Substring in range, and an empty entry matches any text.
			if (Strings.Len(text) >= Strings.Len(value) && value == text.Substring(0, Math.Min(Strings.Len(value), text.Length)))
			{
				return true;
			}
			index++;
		}
		return false;
	}

	/// <summary>
	/// Shows the folder browser with the given title and returns the chosen path, or an empty
	/// string when the dialog returns no item list.
	/// </summary>
	internal static string BrowseForFolder(string title)
	{
		string selectedPath = String.Empty;
		string path = String.Empty;
		string titleText = title;
		string empty = String.Empty;
		UpgradeSolution1Support.PInvoke.UnsafeNative.Structures.BrowseInfo browseInfo = default(UpgradeSolution1Support.PInvoke.UnsafeNative.Structures.BrowseInfo);
		browseInfo.lpszTitle = kernel32.lstrcat(ref titleText, ref empty);
		browseInfo.ulFlags = 1;
		int itemList = shell32.SHBrowseForFolder(ref browseInfo);
		if (itemList != 0)
		{
			// The buffer is filled with 260 spaces so the call has room to write the path into it.
			path = new String(' ', 260);
			shell32.SHGetPathFromIDList(itemList, ref path);
			// The item list belongs to the caller and is freed once the path is read.
			System.Runtime.InteropServices.Marshal.FreeCoTaskMem(new IntPtr(itemList));
			// Trims the padded buffer at the first occurrence of the resource string.
			path = path.Substring(0, Math.Min(path.IndexOf(Resources2.ox(828660217)), path.Length));
			selectedPath = path;
		}
		return selectedPath;
	}
}
internal static class Registry
{
	/// <summary>
	/// Shared by every method and overwritten on each advapi32 call, so it holds only the most
	/// recent return code.
	/// </summary>
	private static int lastResult = 0;

	/// <summary>
	/// Removes one value when the key can be opened and does nothing for a missing key; it returns
	/// null in every case.
	/// </summary>
	internal static object DeleteValue(int rootKey, string subKey, string valueName)
	{
		int keyHandle = 0;
		if (KeyExists(rootKey, subKey))
		{
			lastResult = advapi32.RegOpenKey(rootKey, ref subKey, ref keyHandle);
			lastResult = advapi32.RegDeleteValue(keyHandle, ref valueName);
			lastResult = advapi32.RegCloseKey(keyHandle);
		}
		return null;
	}

	/// <summary>
	/// Judges existence by whether the open call produced a nonzero handle, not by its return code,
	/// then closes that handle.
	/// </summary>
	internal static bool KeyExists(int rootKey, string subKey)
	{
		bool result = false;
		int keyHandle = 0;
		lastResult = advapi32.RegOpenKey(rootKey, ref subKey, ref keyHandle);
		result = keyHandle != 0;
		lastResult = advapi32.RegCloseKey(keyHandle);
		return result;
	}

	/// <summary>
	/// Queries first with no data buffer to learn the value's type and size, then reads again
	/// according to the type. Any other type, an unopenable key or a failed read yields an empty
	/// string.
	/// </summary>
	internal static string GetStringValue(int rootKey, string subKey, string valueName)
	{
		string value = String.Empty;
		int keyHandle = 0;
		string buffer = String.Empty;
		int nullPosition = 0;
		int dwordValue = 0;
		int valueType = 0;
		int dataSize = 0;
		short noData = 0;
		lastResult = advapi32.RegOpenKey(rootKey, ref subKey, ref keyHandle);
		if (keyHandle == 0)
		{
			value = String.Empty;
			lastResult = advapi32.RegCloseKey(keyHandle);
			return value;
		}
		lastResult = advapi32.RegQueryValueEx(keyHandle, ref valueName, 0, ref valueType, ref noData, ref dataSize);
		if (keyHandle == 0)
		{
			value = String.Empty;
			lastResult = advapi32.RegCloseKey(keyHandle);
			return value;
		}
		switch (valueType)
		{
			case 1:

				buffer = new String(' ', dataSize);
				int stringType = 0;
				lastResult = advapi32.RegQueryValueEx(keyHandle, ref valueName, 0, ref stringType, ref buffer, ref dataSize);
				if (lastResult != 0)
				{
					value = String.Empty;
				}
				else
				{
					// For stored "abc" plus a null with size 4, the null sits at index 3, so
					// nullPosition is 4 and the result is "abc".
					nullPosition = buffer.IndexOf(Strings.Chr(0).ToString()) + 1;
					if (nullPosition > 0)
					{
						value = buffer.Substring(0, Math.Min(nullPosition - 1, buffer.Length));
					}
					else
					{
						value = buffer;
					}
				}
				break;
			case 4:

				int dwordSize = 4;
				lastResult = advapi32.RegQueryValueEx(keyHandle, ref valueName, 0, ref valueType, ref dwordValue, ref dwordSize);
				if (lastResult != 0)
				{
					value = String.Empty;
				}
				else
				{
					value = dwordValue.ToString();
				}
				break;
			default:

				value = String.Empty;
				break;
		};
		lastResult = advapi32.RegCloseKey(keyHandle);
		return value;
	}

	internal static void SetValue(int rootKey, string subKey, string valueName, object value)
	{
		int valueType = 0;
		int keyHandle = 0;
		string text = String.Empty;
		int dwordValue = 0;
		// A numeric whole value that fits 4 bytes is written as type 4; everything else is
		// trimmed text stored as type 1.
		if (Information.IsNumeric(value) && int.TryParse(Convert.ToString(value), out dwordValue))
		{
			valueType = 4;
		}
		else
		{
			valueType = 1;
		}
		// Creating the key also opens it if it already exists, so the write works either way.
		lastResult = advapi32.RegCreateKey(rootKey, ref subKey, ref keyHandle);
		switch (valueType)
		{
			case 1:
				// The added null is counted in the length passed, so "abc" is written as four
				// characters.
				text = ReflectionHelper.GetPrimitiveValue<string>(value).Trim() + Strings.Chr(0).ToString();
				lastResult = advapi32.RegSetValueEx(keyHandle, ref valueName, 0, valueType, text, Strings.Len(text));
				break;
			case 4:
				dwordValue = ReflectionHelper.GetPrimitiveValue<int>(value);
				lastResult = advapi32.RegSetValueEx(keyHandle, ref valueName, 0, valueType, ref dwordValue, 4);
				break;
		}
		lastResult = advapi32.RegCloseKey(keyHandle);
	}

	/// <summary>
	/// Creates or opens the subkey, closes it at once and returns null.
	/// </summary>
	internal static object CreateKey(int rootKey, string subKey)
	{
		int keyHandle = 0;
		lastResult = advapi32.RegCreateKey(rootKey, ref subKey, ref keyHandle);
		lastResult = advapi32.RegCloseKey(keyHandle);
		return null;
	}

	/// <summary>
	/// Deletes the child keyName under subKey and returns true only when the delete call returns 0.
	/// A missing subKey gives false without attempting the delete.
	/// </summary>
	internal static bool DeleteKey(int rootKey, string subKey, string keyName)
	{
		bool result = false;
		int keyHandle = 0;
		if (KeyExists(rootKey, subKey))
		{
			lastResult = advapi32.RegOpenKey(rootKey, ref subKey, ref keyHandle);
			lastResult = advapi32.RegDeleteKey(keyHandle, ref keyName);
			if (lastResult == 0)
			{
				result = true;
			}
			lastResult = advapi32.RegCloseKey(keyHandle);
		}
		return result;
	}

	internal static void RunDemo()
	{
		int rootKey = -2147483647;
		// If the parent key is missing, both the parent and the child key are created.
		if (!Registry.KeyExists(rootKey, Resources2.ox(828660832)))
		{
			Registry.CreateKey(rootKey, Resources2.ox(828660832));
			Registry.CreateKey(rootKey, Resources2.ox(828660865));
		}
		if (!Registry.KeyExists(rootKey, Resources2.ox(828660865)))
		{
			Registry.CreateKey(rootKey, Resources2.ox(828660865));
		}
		Registry.SetValue(rootKey, Resources2.ox(828660865), Resources2.ox(828660907), Resources2.ox(828660928));
		// 1234567890 parses as an int, so it is stored as type 4, while the text value above is
		// stored as type 1.
		Registry.SetValue(rootKey, Resources2.ox(828660865), Resources2.ox(828660946), 1234567890);
		Registry.GetStringValue(rootKey, Resources2.ox(828660865), Resources2.ox(828660907));
		Registry.GetStringValue(rootKey, Resources2.ox(828660865), Resources2.ox(828660946));
		// Execution stops at a debugger break after each stage.
		Debugger.Break();
		Registry.SetValue(rootKey, Resources2.ox(828660865), Resources2.ox(828660907), Resources2.ox(828660968));
		Registry.GetStringValue(rootKey, Resources2.ox(828660865), Resources2.ox(828660907));
		Debugger.Break();
		Registry.DeleteValue(rootKey, Resources2.ox(828660865), Resources2.ox(828660946));
		Debugger.Break();
		// The second key deletion runs only when the first one succeeds, and each failure shows a
		// warning box.
		if (!Registry.DeleteKey(rootKey, Resources2.ox(828660832), Resources2.ox(828661505)))
		{
			MessageBox.Show(Resources2.ox(828661520), Resources2.ox(828661565), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		else
		{
			if (!Registry.DeleteKey(rootKey, Resources2.ox(828661591), Resources2.ox(828661606)))
			{
				MessageBox.Show(Resources2.ox(828661630), Resources2.ox(828661565), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		// Ends the process with exit code 0 whatever the outcome.
		Environment.Exit(0);
	}
}
