// Stand-in for the NGUI UI kit's BetterList: a growing array whose first `size` items are in use.
using System;
using System.Collections.Generic;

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

    /// <summary>Removes the first item equal to the given one.</summary>
    public bool Remove(T item)
    {
        int i = Array.FindIndex(buffer, 0, size, b => EqualityComparer<T>.Default.Equals(b, item));
        if (i < 0) return false;
        Array.Copy(buffer, i + 1, buffer, i, --size - i);
        buffer[size] = default(T);
        return true;
    }

    public void Clear() { size = 0; }
}
