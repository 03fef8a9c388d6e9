// Stand-in for the outside BetterList helper: a growable list with only the members that
// Localization and ByteReader call, handed on to List<T>.
using System.Collections.Generic;

public class BetterList<T>
{
	private List<T> items = new List<T>();

	public int size
	{
		get { return this.items.Count; }
	}

	public T this[int i]
	{
		get { return this.items[i]; }
	}

	public void Add(T item)
	{
		this.items.Add(item);
	}

	public void RemoveAt(int index)
	{
		this.items.RemoveAt(index);
	}
}
