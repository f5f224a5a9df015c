/*
 * Presents a native vector of video-phone parameter objects as a .NET list-like collection that
 * can be enumerated, indexed, copied and edited by range. Size, capacity and every edit live on
 * the native side: this class forwards its handle to native entry points and turns pending native
 * errors into exceptions. Elements are read in two ways. The indexer and the enumerator return
 * wrappers that view elements still owned by the vector, while CopyTo and ToArray return wrappers
 * that each own their native object. The nested enumerator records the count when it starts and
 * stops once the count changes.
 */
namespace Ralsalio.ValsaRen.Maci {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    [Guid("69DD36C3-A55B-4D51-BC04-E353E10F828B")]
    public class VideoPhoneParametersVector : IDisposable, IEnumerable, IEnumerable<VideoPhoneParameters> {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper deletes the native vector. GetRange and Repeat return owning
        /// wrappers, and swigRelease can hand ownership away.
        /// </summary>
        protected bool swigCMemOwn;

        internal VideoPhoneParametersVector(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(VideoPhoneParametersVector obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Throws when ownership is not held. Otherwise it clears the flag, lets Dispose zero the
        /// handle without deleting, and returns the earlier handle to the new owner.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef swigRelease(VideoPhoneParametersVector obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                  throw new System.ApplicationException("Cannot release ownership as memory is not owned");
                HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
        }

        ~VideoPhoneParametersVector() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Locked so Dispose and the finalizer cannot free the vector together; the flag is cleared
        /// before the delete so only one pass frees it.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock (this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_VideoPhoneParametersVector(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
            }
        }

    /// <summary>
    /// Starts from an empty native vector and appends items in order. foreach casts each item, so
    /// any item that is not VideoPhoneParameters throws InvalidCastException.
    /// </summary>
    public VideoPhoneParametersVector(System.Collections.IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (VideoPhoneParameters element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Same as the untyped constructor, but the element type is checked at compile time.
    /// </summary>
    public VideoPhoneParametersVector(System.Collections.Generic.IEnumerable<VideoPhoneParameters> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (VideoPhoneParameters element in c) {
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
    /// get returns a wrapper that does not own its element, so disposing that wrapper leaves the
    /// vector untouched. set passes the value's handle to native setitem at the given index.
    /// </summary>
    public VideoPhoneParameters this[int index]  {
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
      set {
        // Shrinking below the element count is refused. With 5 elements, setting 3 throws, while
        // setting 10 reserves room for 10. The check also keeps a negative value away from the
        // uint cast.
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

    public void CopyTo(VideoPhoneParameters[] array) {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(VideoPhoneParameters[] array, int arrayIndex) {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Checks every range before copying anything, so a failed call writes nothing into array.
    /// Example: with Count 4 and index 1, count 3 passes because 1+3 equals 4, but count 4 throws
    /// because 5 exceeds 4. Each filled slot gets a new owning wrapper from getitemcopy.
    /// </summary>
    public void CopyTo(int index, VideoPhoneParameters[] array, int arrayIndex, int count) {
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
    /// The array is sized to Count and filled from index 0. Each element owns its native object and
    /// frees it on Dispose or finalization.
    /// </summary>
    public VideoPhoneParameters[] ToArray() {
      VideoPhoneParameters[] array = new VideoPhoneParameters[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<VideoPhoneParameters> System.Collections.Generic.IEnumerable<VideoPhoneParameters>.GetEnumerator() {
      return new VideoPhoneParametersVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VideoPhoneParametersVectorEnumerator(this);
    }

    /// <summary>
    /// This public overload returns the concrete enumerator type, which foreach picks over the
    /// interface versions.
    /// </summary>
    public VideoPhoneParametersVectorEnumerator GetEnumerator() {
      return new VideoPhoneParametersVectorEnumerator(this);
    }

    [Guid("8611542C-8AD2-40E0-B362-53A0D9056659")]
    public sealed class VideoPhoneParametersVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<VideoPhoneParameters>, System.IDisposable {
      private VideoPhoneParametersVector collectionRef;
      /// <summary>
      /// -1 before the first MoveNext; otherwise the index of the element held in currentObject.
      /// </summary>
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count captured at construction; MoveNext and Reset compare the live count against it to
      /// detect changes.
      /// </summary>
      private int currentSize;

      public VideoPhoneParametersVectorEnumerator(VideoPhoneParametersVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      /// <summary>
      /// Throws before the first MoveNext, past the captured size, or when a failed move has
      /// cleared currentObject.
      /// </summary>
      public VideoPhoneParameters Current {
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (VideoPhoneParameters)currentObject;
       }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Advances only while a next index exists and the count still matches the snapshot.
        // Example: with 3 elements, the first three calls move to indexes 0, 1 and 2, and the
        // fourth returns false. An added or removed element also makes it return false rather than
        // throw.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
         currentIndex++;
         // Read through the indexer, so the enumerator yields non-owning wrappers over elements
         // still in the vector.
         currentObject = collectionRef[currentIndex];
        } else {
         currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // State is cleared before the check, so the enumerator is reset even when the exception is
        // thrown.
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    private uint size() {
      return maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_size(swigCPtr);
    }

    private uint capacity() {
      return maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_capacity(swigCPtr);
    }

    private void reserve(uint n) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_reserve(swigCPtr, n);
    }

    public VideoPhoneParametersVector() : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParametersVector__SWIG_0(), true) {
    }

    public VideoPhoneParametersVector(VideoPhoneParametersVector other) : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParametersVector__SWIG_1(VideoPhoneParametersVector.getCPtr(other)), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public VideoPhoneParametersVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParametersVector__SWIG_2(capacity), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Wraps what native getitemcopy returns with ownership set to true, so that wrapper deletes
    /// its native object when disposed or finalized.
    /// </summary>
    private VideoPhoneParameters getitemcopy(int index) {
      VideoPhoneParameters ret = new VideoPhoneParameters(maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_getitemcopy(swigCPtr, index), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private VideoPhoneParameters getitem(int index) {
      // Ownership is false because the native element belongs to the vector; disposing this
      // wrapper only zeroes its handle.
      VideoPhoneParameters ret = new VideoPhoneParameters(maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_getitem(swigCPtr, index), false);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, VideoPhoneParameters val) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_setitem(swigCPtr, index, VideoPhoneParameters.getCPtr(val));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(VideoPhoneParametersVector values) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_AddRange(swigCPtr, VideoPhoneParametersVector.getCPtr(values));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public VideoPhoneParametersVector GetRange(int index, int count) {
      IntPtr cPtr = maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_GetRange(swigCPtr, index, count);
      // A zero pointer from native code becomes null; otherwise the caller gets an owning wrapper
      // over the new vector.
      VideoPhoneParametersVector ret = (cPtr == System.IntPtr.Zero) ? null : new VideoPhoneParametersVector(cPtr, true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, VideoPhoneParameters x) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Insert(swigCPtr, index, VideoPhoneParameters.getCPtr(x));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, VideoPhoneParametersVector values) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_InsertRange(swigCPtr, index, VideoPhoneParametersVector.getCPtr(values));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_RemoveAt(swigCPtr, index);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_RemoveRange(swigCPtr, index, count);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static method: it passes the value's handle and the count to native code, then wraps any
    /// non-zero result with ownership.
    /// </summary>
    public static VideoPhoneParametersVector Repeat(VideoPhoneParameters value, int count) {
      IntPtr cPtr = maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Repeat(VideoPhoneParameters.getCPtr(value), count);
      VideoPhoneParametersVector ret = (cPtr == System.IntPtr.Zero) ? null : new VideoPhoneParametersVector(cPtr, true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, VideoPhoneParametersVector values) {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_SetRange(swigCPtr, index, VideoPhoneParametersVector.getCPtr(values));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Clear(swigCPtr);
    }

    public void Add(VideoPhoneParameters x) {
      // Passes the element's handle to native Add, or a zero handle for null, and rethrows
      // whatever error native code then reports.
      maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Add(swigCPtr, VideoPhoneParameters.getCPtr(x));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
