/*
 * Exposes a natively held list of DesfireApplication objects to .NET as a list-like collection.
 * The wrapper keeps only a handle to the native vector and a flag saying whether this object must
 * delete it. Every operation passes that handle to a maci_dotnet_nativePINVOKE entry point, and
 * most then check SWIGPendingException and rethrow any error the native side raised. The indexer
 * returns non-owning wrappers, while CopyTo and ToArray return owned copies. Enumeration goes
 * through a nested enumerator that records Count at the start and stops once the size changes.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;


[Guid("339C5F60-1998-4DCB-A170-90B6C057DFAC")]
public class DesfireApplicationVector : IDisposable, IEnumerable, IEnumerable<DesfireApplication> {
  /// <summary>
  /// Handle to the native vector; replaced by a zero handle once the object is disposed or
  /// released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; GetRange, Repeat and the public
  /// constructors all produce owned vectors.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose later deletes it.
  /// </summary>
  internal DesfireApplicationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the handle of obj, or a zero handle for null, so a null argument reaches
  /// native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DesfireApplicationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native vector to a new owner. Clearing the flag before Dispose makes Dispose drop
  /// the handle without deleting, so the returned handle stays usable. Throws when this wrapper
  /// does not own the memory, and returns a zero handle for null.
  /// </summary>
  internal static HandleRef swigRelease(DesfireApplicationVector obj) {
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

  /// <summary>
  /// Finalizer path; the native vector is deleted only if it is still owned and has not been
  /// disposed.
  /// </summary>
  ~DesfireApplicationVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock on this object, deletes the native vector if owned, then zeroes the handle, so a
  /// second call does nothing. disposing is not read, so the finalizer and Dispose act the same.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
 
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call so the vector cannot be deleted twice.
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DesfireApplicationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty owned native vector, then appends each item in order. The foreach casts
  /// every item to DesfireApplication, so an item of another type throws InvalidCastException after
  /// the earlier items were already added.
  /// </summary>
  public DesfireApplicationVector(IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (DesfireApplication element in c) {
      this.Add(element);
    }
  }
  
  /// <summary>
  /// Typed version of the constructor above; a null sequence throws before any element is added.
  /// </summary>
  public DesfireApplicationVector(IEnumerable<DesfireApplication> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (DesfireApplication element in c) {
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
  /// A read returns a wrapper created with ownership false, so disposing it frees nothing in the
  /// vector. A write passes the element's handle to the native setitem. Index errors come back
  /// through the pending-exception check.
  /// </summary>
  public DesfireApplication this[int index]  {
    get {
      return getitem(index);
    } set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Setting a value below Count throws. With Count 5, Capacity = 3 throws and Capacity = 10
  /// reserves room for 10. The value is cast between int and the native uint in both directions.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    } set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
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

  /// <summary>
  /// Copies every element into array, starting at the array's index 0.
  /// </summary>
  public void CopyTo(DesfireApplication[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(DesfireApplication[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies count elements, starting at index, into array from arrayIndex on. Example: with Count
  /// 5, index 2 and count 4 give 2+4 = 6 &gt; 5, so it throws, while count 0 copies nothing. Each
  /// element is an owned copy from getitemcopy, so later changes to the vector do not affect it.
  /// </summary>
  public void CopyTo(int index, DesfireApplication[] array, int arrayIndex, int count)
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
  /// Sized from Count, then filled with owned copies through CopyTo.
  /// </summary>
  public DesfireApplication[] ToArray() {
    DesfireApplication[] array = new DesfireApplication[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<DesfireApplication> IEnumerable<DesfireApplication>.GetEnumerator() {
    return new DesfireApplicationVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new DesfireApplicationVectorEnumerator(this);
  }

  /// <summary>
  /// The public typed overload lets foreach use the concrete enumerator; both explicit interface
  /// versions return the same type.
  /// </summary>
  public DesfireApplicationVectorEnumerator GetEnumerator() {
    return new DesfireApplicationVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  [Guid("03121CDE-BEFF-4585-92A8-F01D781C632F")]
  public sealed class DesfireApplicationVectorEnumerator : IEnumerator, IEnumerator<DesfireApplication>, IDisposable {
    /// <summary>
    /// collectionRef is the list being walked, currentIndex is -1 before the first MoveNext,
    /// currentObject holds the last element read, and currentSize is the Count seen at creation,
    /// used to detect a size change.
    /// </summary>
    private DesfireApplicationVector collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public DesfireApplicationVectorEnumerator(DesfireApplicationVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public DesfireApplication Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (DesfireApplication)currentObject;
        }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
        get {
          return Current;
        }
    }

    /// <summary>
    /// Advances only while a next index exists and Count still equals the recorded size. Example:
    /// with 3 elements, three calls return true and read indices 0 to 2, and the fourth returns
    /// false and clears currentObject. If an Add raises Count to 4 during the walk, the next call
    /// returns false.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so each Current is a non-owning wrapper.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Rewinds to before the first element, then throws if Count no longer matches the recorded
    /// size; the rewind happens even when it throws.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position; the collection itself is not disposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// This call is not followed by a pending-exception check.
  /// </summary>
  public void Clear() {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes the element's handle to the native Add; a null element is sent as a zero handle.
  /// </summary>
  public void Add(DesfireApplication x) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Add(swigCPtr, DesfireApplication.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native element count as unsigned; Count casts it to int.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireApplicationVector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireApplicationVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Creates a new empty native vector owned by this wrapper.
  /// </summary>
  public DesfireApplicationVector() : this(maci_dotnet_nativePINVOKE.new_DesfireApplicationVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates an owned native copy of other.
  /// </summary>
  public DesfireApplicationVector(DesfireApplicationVector other) : this(maci_dotnet_nativePINVOKE.new_DesfireApplicationVector__SWIG_1(DesfireApplicationVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DesfireApplicationVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_DesfireApplicationVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owned wrapper (true) around a native copy of the element, so disposing it frees
  /// only that copy.
  /// </summary>
  private DesfireApplication getitemcopy(int index) {
    DesfireApplication ret = new DesfireApplication(maci_dotnet_nativePINVOKE.DesfireApplicationVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native element pointer without ownership (false); the indexer and the enumerator
  /// both read through here.
  /// </summary>
  private DesfireApplication getitem(int index) {
    DesfireApplication ret = new DesfireApplication(maci_dotnet_nativePINVOKE.DesfireApplicationVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, DesfireApplication val) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_setitem(swigCPtr, index, DesfireApplication.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(DesfireApplicationVector values) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_AddRange(swigCPtr, DesfireApplicationVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owned vector with count elements starting at index, or null when the native call
  /// returns a zero pointer.
  /// </summary>
  public DesfireApplicationVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.DesfireApplicationVector_GetRange(swigCPtr, index, count);
    DesfireApplicationVector ret = (cPtr == IntPtr.Zero) ? null : new DesfireApplicationVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, DesfireApplication x) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Insert(swigCPtr, index, DesfireApplication.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, DesfireApplicationVector values) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_InsertRange(swigCPtr, index, DesfireApplicationVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned vector with count entries of value, or returns null for a zero pointer.
  /// </summary>
  public static DesfireApplicationVector Repeat(DesfireApplication value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.DesfireApplicationVector_Repeat(DesfireApplication.getCPtr(value), count);
    DesfireApplicationVector ret = (cPtr == IntPtr.Zero) ? null : new DesfireApplicationVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the whole vector; no pending-exception check follows.
  /// </summary>
  public void Reverse() {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites elements from index on with those of values through the native SetRange.
  /// </summary>
  public void SetRange(int index, DesfireApplicationVector values) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_SetRange(swigCPtr, index, DesfireApplicationVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
