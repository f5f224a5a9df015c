// Stand-in for Apache Thrift 0.9.x C# runtime: Thrift.Collections.THashSet<T> (a Thrift set over a HashSet).
using System.Collections;
using System.Collections.Generic;

namespace Thrift.Collections
{
  public class THashSet<T> : ICollection<T>
  {
    private readonly HashSet<T> set = new HashSet<T>();

    public int Count
    {
      get { return set.Count; }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    public void Add(T item)
    {
      set.Add(item);
    }

    public void Clear()
    {
      set.Clear();
    }

    public bool Contains(T item)
    {
      return set.Contains(item);
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
      set.CopyTo(array, arrayIndex);
    }

    public bool Remove(T item)
    {
      return set.Remove(item);
    }

    public IEnumerator<T> GetEnumerator()
    {
      return set.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return set.GetEnumerator();
    }
  }
}
