/*
 * Wraps a native vector of ConfigurationEvent behind a list-like managed API. Every operation
 * passes the HandleRef in swigCPtr to a maci_dotnet_nativePINVOKE entry point, then rethrows any
 * exception the native side left pending. The swigCMemOwn flag decides whether Dispose or the
 * finalizer deletes the native vector: public constructors set it, while the internal constructor
 * lets a caller choose. Reads come in two kinds: the indexer returns non-owning wrappers, while
 * CopyTo and ToArray return owning copies. The nested enumerator walks the vector through the
 * indexer and stops once Count differs from the size it recorded at start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#nullable disable
namespace Ralsalio.ValsaRen.Maci;

[Guid("7E5705C4-BB31-40B9-BCBC-1EC0A524E0DB")]
public class ConfigurationEventVector :
  IDisposable,
  IEnumerable,
  IEnumerable<ConfigurationEvent>
{
  /// <summary>
  /// Native address paired with this wrapper; HandleRef keeps the wrapper reachable for the
  /// duration of each native call. It becomes a zero handle once disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector on disposal; it is cleared before
  /// deletion or on release, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ConfigurationEventVector(IntPtr cPtr, bool cMemoryOwn)
  {
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native entry points can receive "no object" without a separate
  /// managed null check.
  /// </summary>
  internal static HandleRef getCPtr(ConfigurationEventVector obj)
  {
    return obj != null ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Hands the native vector to the caller. Ownership is cleared first, so the following Dispose
  /// only detaches the wrapper without deleting anything, and the saved handle is returned. Throws
  /// when the wrapper does not own its memory; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ConfigurationEventVector obj)
  {
    if (obj == null)
      return new HandleRef(null, IntPtr.Zero);
    if (!obj.swigCMemOwn)
      throw new ApplicationException("Cannot release ownership as memory is not owned");
    HandleRef swigCptr = obj.swigCPtr;
    obj.swigCMemOwn = false;
    obj.Dispose();
    return swigCptr;
  }

  ~ConfigurationEventVector() => this.Dispose(false);

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises explicit and finalizer disposal. A zero handle means already disposed or
  /// released, so repeated calls return early; the native delete runs only when owned, and the
  /// handle is zeroed either way. The disposing argument is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock (this)
    {
      if (!(this.swigCPtr.Handle != IntPtr.Zero))
        return;
      if (this.swigCMemOwn)
      {
        this.swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_ConfigurationEventVector(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Starts from an empty native vector and appends each element in order; an element of another
  /// type fails the foreach cast with InvalidCastException.
  /// </summary>
  public ConfigurationEventVector(IEnumerable c)
    : this()
  {
    if (c == null)
      throw new ArgumentNullException(nameof (c));
    foreach (ConfigurationEvent x in c)
      this.Add(x);
  }

  public ConfigurationEventVector(IEnumerable<ConfigurationEvent> c)
    : this()
  {
    if (c == null)
      throw new ArgumentNullException(nameof (c));
    foreach (ConfigurationEvent x in c)
      this.Add(x);
  }

  public bool IsFixedSize => false;

  public bool IsReadOnly => false;

  /// <summary>
  /// Get returns a wrapper whose owner flag is false, so disposing it frees nothing native; set
  /// hands the value to the native side by handle.
  /// </summary>
  public ConfigurationEvent this[int index]
  {
    get => this.getitem(index);
    set => this.setitem(index, value);
  }

  /// <summary>
  /// The setter rejects a value below the current size, so with size 4, Capacity = 2 throws;
  /// otherwise it reserves the value cast to unsigned.
  /// </summary>
  public int Capacity
  {
    get => (int) this.capacity();
    set
    {
      if (value < (long) this.size())
        throw new ArgumentOutOfRangeException(nameof (Capacity));
      this.reserve((uint) value);
    }
  }

  /// <summary>
  /// Native size is unsigned and is cast to int here.
  /// </summary>
  public int Count => (int) this.size();

  public bool IsSynchronized => false;

  public void CopyTo(ConfigurationEvent[] array) => this.CopyTo(0, array, 0, this.Count);

  public void CopyTo(ConfigurationEvent[] array, int arrayIndex)
  {
    this.CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All validation runs before any copy, so a failing call leaves the array untouched. Example:
  /// with Count 5, index 3 and count 3, 3 + 3 = 6 &gt; 5 and it throws. Each slot receives an
  /// owning copy from getitemcopy rather than the indexer's non-owning view.
  /// </summary>
  public void CopyTo(int index, ConfigurationEvent[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException(nameof (array));
    if (index < 0)
      throw new ArgumentOutOfRangeException(nameof (index), "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException(nameof (arrayIndex), "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException(nameof (count), "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", nameof (array));
    if (index + count > this.Count || arrayIndex + count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i = 0; i < count; ++i)
      array.SetValue(this.getitemcopy(index + i), arrayIndex + i);
  }

  public ConfigurationEvent[] ToArray()
  {
    ConfigurationEvent[] array = new ConfigurationEvent[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<ConfigurationEvent> IEnumerable<ConfigurationEvent>.GetEnumerator()
  {
    return new ConfigurationEventVector.ConfigurationEventVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator()
  {
    return new ConfigurationEventVector.ConfigurationEventVectorEnumerator(this);
  }

  /// <summary>
  /// Public strongly typed overload that foreach binds to; the two explicit interface versions
  /// return the same enumerator type.
  /// </summary>
  public ConfigurationEventVector.ConfigurationEventVectorEnumerator GetEnumerator()
  {
    return new ConfigurationEventVector.ConfigurationEventVectorEnumerator(this);
  }

  public void Clear() => maci_dotnet_nativePINVOKE.ConfigurationEventVector_Clear(this.swigCPtr);

  /// <summary>
  /// The element is passed by handle, so a null element reaches the native side as a zero handle.
  /// </summary>
  public void Add(ConfigurationEvent x)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Add(this.swigCPtr, ConfigurationEvent.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() => maci_dotnet_nativePINVOKE.ConfigurationEventVector_size(this.swigCPtr);

  private uint capacity()
  {
    return maci_dotnet_nativePINVOKE.ConfigurationEventVector_capacity(this.swigCPtr);
  }

  private void reserve(uint n)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_reserve(this.swigCPtr, n);
  }

  public ConfigurationEventVector()
    : this(maci_dotnet_nativePINVOKE.new_ConfigurationEventVector__SWIG_0(), true)
  {
  }

  /// <summary>
  /// Builds a native copy of other that the new wrapper owns; the pending-exception check runs
  /// after the wrapper already exists.
  /// </summary>
  public ConfigurationEventVector(ConfigurationEventVector other)
    : this(maci_dotnet_nativePINVOKE.new_ConfigurationEventVector__SWIG_1(ConfigurationEventVector.getCPtr(other)), true)
  {
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ConfigurationEventVector(int capacity)
    : this(maci_dotnet_nativePINVOKE.new_ConfigurationEventVector__SWIG_2(capacity), true)
  {
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owner flag true: the returned wrapper deletes its native copy when disposed or finalized.
  /// </summary>
  private ConfigurationEvent getitemcopy(int index)
  {
    ConfigurationEvent itemcopy = new ConfigurationEvent(maci_dotnet_nativePINVOKE.ConfigurationEventVector_getitemcopy(this.swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return itemcopy;
  }

  private ConfigurationEvent getitem(int index)
  {
    ConfigurationEvent item = new ConfigurationEvent(maci_dotnet_nativePINVOKE.ConfigurationEventVector_getitem(this.swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return item;
  }

  private void setitem(int index, ConfigurationEvent val)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_setitem(this.swigCPtr, index, ConfigurationEvent.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(ConfigurationEventVector values)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_AddRange(this.swigCPtr, ConfigurationEventVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native side becomes null; otherwise the new vector owns the returned
  /// range.
  /// </summary>
  public ConfigurationEventVector GetRange(int index, int count)
  {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ConfigurationEventVector_GetRange(this.swigCPtr, index, count);
    ConfigurationEventVector range = cPtr == IntPtr.Zero ? null : new ConfigurationEventVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return range;
  }

  public void Insert(int index, ConfigurationEvent x)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Insert(this.swigCPtr, index, ConfigurationEvent.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ConfigurationEventVector values)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_InsertRange(this.swigCPtr, index, ConfigurationEventVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_RemoveAt(this.swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_RemoveRange(this.swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// As with GetRange, a zero pointer yields null, and otherwise the result owns its native vector.
  /// </summary>
  public static ConfigurationEventVector Repeat(ConfigurationEvent value, int count)
  {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ConfigurationEventVector_Repeat(ConfigurationEvent.getCPtr(value), count);
    ConfigurationEventVector repeatValue = cPtr == IntPtr.Zero ? null : new ConfigurationEventVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return repeatValue;
  }

  public void Reverse()
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Reverse__SWIG_0(this.swigCPtr);
  }

  public void Reverse(int index, int count)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Reverse__SWIG_1(this.swigCPtr, index, count);
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ConfigurationEventVector values)
  {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_SetRange(this.swigCPtr, index, ConfigurationEventVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Tracks its position by index into the collection. currentSize is the Count taken at
  /// construction and is used to detect size changes.
  /// </summary>
  [Guid("F07914AA-5650-4B1D-961C-A38FA3F12C03")]
  public sealed class ConfigurationEventVectorEnumerator : IEnumerator, IEnumerator<ConfigurationEvent>, IDisposable
  {
    private ConfigurationEventVector collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public ConfigurationEventVectorEnumerator(ConfigurationEventVector collection)
    {
      this.collectionRef = collection;
      this.currentIndex = -1;
      this.currentObject = null;
      this.currentSize = this.collectionRef.Count;
    }

    /// <summary>
    /// Throws before the first MoveNext, past the recorded end, or when currentObject is null. A
    /// MoveNext that returned false leaves currentIndex unchanged and nulls currentObject, so in
    /// that case the null check is what rejects the read.
    /// </summary>
    public ConfigurationEvent Current
    {
      get
      {
        if (this.currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (this.currentIndex > this.currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return this.currentObject != null ? (ConfigurationEvent) this.currentObject : throw new InvalidOperationException("Collection modified.");
      }
    }

    object IEnumerator.Current => this.Current;

    /// <summary>
    /// Count is read again on every call, so any size change since construction ends enumeration
    /// with false.
    /// </summary>
    public bool MoveNext()
    {
      int count = this.collectionRef.Count;
      int currentIndex = this.currentIndex + 1;
      // moveOkay is 1 only when a next index exists and the size still matches the recorded one.
      // Example: recorded size 3 at index 2 gives next index 3, and 3 >= 3 gives 0.
      int moveOkay = currentIndex >= count || count != this.currentSize ? 0 : 1;
      if (moveOkay != 0)
      {
        ++this.currentIndex;
        // The element comes from the indexer, so it is a non-owning wrapper.
        this.currentObject = this.collectionRef[this.currentIndex];
        return moveOkay != 0;
      }
      this.currentObject = null;
      return moveOkay != 0;
    }

    /// <summary>
    /// State is cleared before the check, and currentSize is never refreshed, so once Count has
    /// changed every later Reset also throws.
    /// </summary>
    public void Reset()
    {
      this.currentIndex = -1;
      this.currentObject = null;
      if (this.collectionRef.Count != this.currentSize)
        throw new InvalidOperationException("Collection modified.");
    }

    /// <summary>
    /// Only clears the position; the collection is neither disposed nor touched.
    /// </summary>
    public void Dispose()
    {
      this.currentIndex = -1;
      this.currentObject = null;
    }
  }
}
