using System.Collections.Generic;

/// <summary>
/// A lookup of values by text key, as the exporter keeps its caches. Keys are compared exactly.
/// </summary>
internal sealed class CollectionKeyValue
{
	private readonly Dictionary<string, object> items = new Dictionary<string, object>();

	internal void Add(string key, object value)
	{
		items.Add(key, value);
	}

	internal bool ContainsKey(string key)
	{
		return items.ContainsKey(key);
	}

	internal object GetItem(string key)
	{
		return items[key];
	}

	internal void Clear()
	{
		items.Clear();
	}

	internal int Count()
	{
		return items.Count;
	}
}
