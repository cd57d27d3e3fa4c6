// Stand-in for the program's hidden-string store, which is not part of this source. It holds no
// strings and decodes nothing: every id is handed back as its own decimal digits, so captions and
// messages show numbers.
internal static class Resources2
{
	internal static string ox(int id)
	{
		return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	internal static string GetString(int id)
	{
		return ox(id);
	}
}
