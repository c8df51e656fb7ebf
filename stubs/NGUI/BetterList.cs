// Stand-in for the NGUI UI kit's BetterList: a growing array whose first `size` items are in use.
using System;

public class BetterList<T>
{
    public T[] buffer = new T[8];
    public int size;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (size == buffer.Length) Array.Resize(ref buffer, size * 2);
        buffer[size++] = item;
    }

    /// <summary>Removes the item at the index; the items after it move down.</summary>
    public void RemoveAt(int index)
    {
        Array.Copy(buffer, index + 1, buffer, index, --size - index);
        buffer[size] = default(T);
    }

    public void Clear() { size = 0; }
}
