/*
 * Presents a native vector of BioData as a .NET list by forwarding the indexer, Count, Capacity,
 * copying, range, insertion, removal and enumeration operations through a handle to P/Invoke entry
 * points. Most of these operations rethrow any exception the native side left pending. Elements
 * read through the indexer are non-owning wrappers. CopyTo and ToArray instead return owning
 * wrappers fetched through getitemcopy. As with BioData, the native vector is deleted only by an
 * owning wrapper and at most once, under a lock. The nested enumerator records Count when it is
 * created and stops if the size changes, but it cannot detect an element being replaced in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

[Guid("4516A104-B353-4483-9546-7FB68957C41E")]
public
class BioDataVector : IDisposable , IEnumerable
    , global::System.Collections.Generic.IEnumerable<BioData>
{
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vector. It is false for non-owning wrappers and after
  /// swigRelease.
  /// </summary>
  protected bool swigCMemOwn;

  internal BioDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BioDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same ownership hand-off as BioData.swigRelease: the flag is cleared before Dispose, so the
  /// returned handle stays alive for the new owner.
  /// </summary>
  internal static HandleRef swigRelease(BioDataVector obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~BioDataVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native vector only while it is owned, then zeroes the handle so that repeat calls
  /// and the finalizer do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_BioDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Starts from an empty owned vector and adds the elements one by one. The foreach casts each
    /// item to BioData, so a foreign item throws InvalidCastException after the earlier items have
    /// already been added.
    /// </summary>
    public BioDataVector(IEnumerable c)
        : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (BioData element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Add passes each element's handle and leaves the source wrapper's ownership flag unchanged,
    /// so the caller still disposes the source elements.
    /// </summary>
    public BioDataVector(IEnumerable<BioData> c)
        : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (BioData element in c) {
        this.Add(element);
      }
    }

    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// The getter wraps the native element without ownership, so disposing the result never deletes
    /// it. The setter passes the value's handle, so a null value is sent as a null pointer.
    /// </summary>
    public BioData this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    public int Capacity {
      get {
        return (int)capacity();
      }
      // A capacity below the current Count is rejected. A larger value goes to reserve; for
      // example, 10 with 4 elements asks the native vector for room for 10. The getter, like
      // Count, casts the native unsigned size to int.
      set {
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    public int Count {
      get {
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(BioData[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(BioData[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Validates every argument before copying anything. For example, with Count 5, index 3 and
    /// count 3 the call throws, because 3+3 exceeds 5. Each element is fetched through getitemcopy,
    /// so the array receives owning wrappers, and each one frees its own native object when
    /// disposed.
    /// </summary>
    public void CopyTo(int index, BioData[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// Allocates exactly Count slots, so the length check in CopyTo always passes for this array.
    /// </summary>
    public BioData[] ToArray()
    {
      BioData[] array = new BioData[this.Count];
      this.CopyTo(array);
      return array;
    }

    global::System.Collections.Generic.IEnumerator<BioData> global::System.Collections.Generic.IEnumerable<BioData>.GetEnumerator() {
      return new BioDataVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new BioDataVectorEnumerator(this);
    }

    /// <summary>
    /// The public typed form lets foreach bind to the enumerator directly; all three forms return a
    /// new enumerator over this vector.
    /// </summary>
    public BioDataVectorEnumerator GetEnumerator() {
      return new BioDataVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    [Guid("27B589E7-D4E5-4344-8FD0-6F8F6637B5EF")]
    public sealed class BioDataVectorEnumerator : IEnumerator
        , global::System.Collections.Generic.IEnumerator<BioData>
        , global::System.IDisposable
    {
      private BioDataVector collectionRef;
      private int currentIndex;
      /// <summary>
      /// Element fetched by the last successful MoveNext. MoveNext sets it to null whenever it
      /// declines to advance, and Current then reports that as a modified collection.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at creation; MoveNext and Reset compare the live Count against it to detect
      /// added or removed elements.
      /// </summary>
      private int currentSize;

      public BioDataVectorEnumerator(BioDataVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public BioData Current {
        get {
          // The checks run in order: not started, then past the end, then a null current object.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (BioData)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Advances only while the next index is in range and the live Count still equals the
        // recorded size. For example, a recorded size of 3 and a live Count of 4 after an Add ends
        // the loop even at index 0. Each step reads through the indexer, so Current is a
        // non-owning wrapper.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Rewinds before comparing sizes and never refreshes the recorded size, so after a size
      /// change every Reset throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the vector itself is not disposed.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper; the two collection constructors build on
  /// it.
  /// </summary>
  public BioDataVector() : this(maci_dotnet_nativePINVOKE.new_BioDataVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native vector from other's handle; a null other reaches native code as a
  /// null pointer.
  /// </summary>
  public BioDataVector(BioDataVector other) : this(maci_dotnet_nativePINVOKE.new_BioDataVector__SWIG_1(BioDataVector.getCPtr(other)), true) {
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioDataVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_BioDataVector__SWIG_2(capacity), true) {
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Owning wrapper, so the returned BioData frees its own native object; CopyTo relies on this.
  /// </summary>
  private BioData getitemcopy(int index) {
    BioData ret = new BioData(maci_dotnet_nativePINVOKE.BioDataVector_getitemcopy(swigCPtr, index), true);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning wrapper: the element stays owned by this vector. The indexer, and through it the
  /// enumerator, use this.
  /// </summary>
  private BioData getitem(int index) {
    BioData ret = new BioData(maci_dotnet_nativePINVOKE.BioDataVector_getitem(swigCPtr, index), false);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, BioData val) {
    maci_dotnet_nativePINVOKE.BioDataVector_setitem(swigCPtr, index, BioData.getCPtr(val));
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(BioDataVector values) {
    maci_dotnet_nativePINVOKE.BioDataVector_AddRange(swigCPtr, BioDataVector.getCPtr(values));
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from native code yields null rather than an empty vector; a non-null result is
  /// owned by the caller. Repeat follows the same rule.
  /// </summary>
  public BioDataVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.BioDataVector_GetRange(swigCPtr, index, count);
    BioDataVector ret = (cPtr == IntPtr.Zero) ? null : new BioDataVector(cPtr, true);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, BioData x) {
    maci_dotnet_nativePINVOKE.BioDataVector_Insert(swigCPtr, index, BioData.getCPtr(x));
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, BioDataVector values) {
    maci_dotnet_nativePINVOKE.BioDataVector_InsertRange(swigCPtr, index, BioDataVector.getCPtr(values));
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.BioDataVector_RemoveAt(swigCPtr, index);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.BioDataVector_RemoveRange(swigCPtr, index, count);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static BioDataVector Repeat(BioData value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.BioDataVector_Repeat(BioData.getCPtr(value), count);
    BioDataVector ret = (cPtr == IntPtr.Zero) ? null : new BioDataVector(cPtr, true);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.BioDataVector_Reverse__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Reverses count elements in place starting at index; an invalid range comes back through the
  /// pending-exception check.
  /// </summary>
  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.BioDataVector_Reverse__SWIG_1(swigCPtr, index, count);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, BioDataVector values) {
    maci_dotnet_nativePINVOKE.BioDataVector_SetRange(swigCPtr, index, BioDataVector.getCPtr(values));
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.BioDataVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Appends by handle; the argument's wrapper keeps its ownership flag.
  /// </summary>
  public void Add(BioData x) {
    maci_dotnet_nativePINVOKE.BioDataVector_Add(swigCPtr, BioData.getCPtr(x));
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size, capacity and reserve are the unsigned native calls behind Count and Capacity.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.BioDataVector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.BioDataVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.BioDataVector_reserve(swigCPtr, n);
  }

}

} // namespace Ralsalio.ValsaRen.Maci
