/*
 * Exposes a native vector of TimeRange objects as an indexable .NET enumerable. Elements cross as
 * pointers. Add and the indexer setter pass the TimeRange's handle. The indexer getter wraps the
 * element pointer without ownership. CopyTo and ToArray wrap the result of getitemcopy with
 * ownership, so disposing those wrappers frees what was returned. The nested enumerator reads
 * through the indexer, so its Current values never free anything, and it stops once the native
 * count changes. The native vector itself is freed only when swigCMemOwn is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of TimeRange; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("3982285F-C7E8-56A2-B863-CD6CFE027863")]
	public class TimeRangeVector : IDisposable, IEnumerable, IEnumerable<TimeRange> {
		/// <summary>
		/// Handle to the native vector. Dispose sets it to a zero handle, which later calls then
		/// pass to the native side.
		/// </summary>
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal TimeRangeVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(TimeRangeVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~TimeRangeVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Locked so the finalizer and an explicit Dispose do not both delete the vector. A
		/// borrowed vector only has its handle dropped.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_TimeRangeVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Items are cast to TimeRange by the foreach, and a non-TimeRange item throws after
		/// earlier items were appended. A null item is passed to the native append as a zero handle
		/// through TimeRange.getCPtr.
		/// </summary>
		public TimeRangeVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (TimeRange elem in c) {
				this.Add(elem);
			}
		}

		public TimeRangeVector(IEnumerable<TimeRange> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (TimeRange elem in c) {
				this.Add(elem);
			}
		}

		public TimeRangeVector() : this(maci_dotnet_nativePINVOKE.new_TimeRangeVector(), true) {
		}

		public TimeRange this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		public int Count {
			get {
				return (int)size();
			}
		}

		public void CopyTo(TimeRange[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// Example: 2 elements into an array of length 3 works at arrayIndex 0 or 1 and throws at 2
		/// (2 + 2 &gt; 3) before any write. Each slot receives a new owning wrapper.
		/// </summary>
		public void CopyTo(TimeRange[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		/// <summary>
		/// Every wrapper in the returned array owns its native object. The caller should dispose
		/// each one, or leave it to the finalizer.
		/// </summary>
		public TimeRange[] ToArray() {
			TimeRange[] array = new TimeRange[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<TimeRange> IEnumerable<TimeRange>.GetEnumerator() {
			return new TimeRangeVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new TimeRangeVectorEnumerator(this);
		}

		/// <summary>
		/// Each enumerator records Count now, and reads elements later through the non-owning
		/// indexer.
		/// </summary>
		public TimeRangeVectorEnumerator GetEnumerator() {
			return new TimeRangeVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class TimeRangeVectorEnumerator : IEnumerator, IEnumerator<TimeRange>, IDisposable {
			private TimeRangeVector collectionRef;
			private int currentIndex;
			private object currentObject;
			private int currentSize;

			public TimeRangeVectorEnumerator(TimeRangeVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			/// <summary>
			/// TimeRange is a reference type, so currentObject holds the wrapper returned by the
			/// indexer. A failed MoveNext clears it, and Current then throws.
			/// </summary>
			public TimeRange Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (TimeRange)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Each successful step creates a new non-owning wrapper for the element. For 2
			/// elements the calls return true, true, then false, and they return false early if the
			/// size changes.
			/// </summary>
			public bool MoveNext() {
				int size = collectionRef.Count;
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
			/// Rewinds before checking the size, so after a change it throws with the position
			/// already reset.
			/// </summary>
			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new InvalidOperationException("Collection modified.");
				}
			}

			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}

		public void Clear() {
			maci_dotnet_nativePINVOKE.TimeRangeVector_Clear(swigCPtr);
		}

		/// <summary>
		/// getCPtr turns a null argument into a zero handle. The pointer is handed to the native
		/// append, while x keeps its own swigCMemOwn unchanged.
		/// </summary>
		public void Add(TimeRange x) {
			maci_dotnet_nativePINVOKE.TimeRangeVector_Add(swigCPtr, TimeRange.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.TimeRangeVector_size(swigCPtr);
		}

		/// <summary>
		/// Owning wrapper: disposing or finalizing it deletes the native object returned for this
		/// index.
		/// </summary>
		private TimeRange getitemcopy(int index) {
			TimeRange ret = new TimeRange(maci_dotnet_nativePINVOKE.TimeRangeVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Non-owning wrapper: disposing it never deletes the element, so the vector remains the
		/// only place that frees it.
		/// </summary>
		private TimeRange getitem(int index) {
			TimeRange ret = new TimeRange(maci_dotnet_nativePINVOKE.TimeRangeVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Passes the value's handle, or a zero handle for null, and rethrows any pending native
		/// exception.
		/// </summary>
		private void setitem(int index, TimeRange val) {
			maci_dotnet_nativePINVOKE.TimeRangeVector_setitem(swigCPtr, index, TimeRange.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
