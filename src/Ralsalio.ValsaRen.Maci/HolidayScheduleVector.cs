/*
 * Wraps a native vector of HolidaySchedule values behind list-style members, and forwards every
 * read, write, size query and append to maci_dotnet_nativePINVOKE through the handle in swigCPtr.
 * Elements come out in two forms. The indexer and the enumerator return wrappers built without
 * ownership over the element the vector holds, while CopyTo and ToArray fetch owned copies. After
 * native calls that can fail, SWIGPendingException is checked and its stored exception is rethrown
 * in managed code. Dispose frees the native vector only when this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of HolidaySchedule; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("574E436E-C120-5802-8CC4-6543056C7378")]
	public class HolidayScheduleVector : IDisposable, IEnumerable, IEnumerable<HolidaySchedule> {
		/// <summary>
		/// Handle to the native vector; it is reset to a zero handle on disposal, so a later
		/// disposal does nothing.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when this wrapper must delete the native vector; it is cleared before the delete,
		/// so the delete happens once.
		/// </summary>
		protected bool swigCMemOwn;

		internal HolidayScheduleVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// Lets other wrappers pass this vector to native calls; a null vector becomes a zero
		/// handle.
		/// </summary>
		internal static HandleRef getCPtr(HolidayScheduleVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~HolidayScheduleVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs from both Dispose and the finalizer; the lock and the zero-handle check turn a
		/// second call into a no-op. The disposing flag is not consulted.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_HolidayScheduleVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Starts from an empty native vector through the parameterless constructor, then appends
		/// each item. An item that is not a HolidaySchedule makes the foreach cast throw
		/// InvalidCastException, after the earlier items were already added.
		/// </summary>
		public HolidayScheduleVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (HolidaySchedule elem in c) {
				this.Add(elem);
			}
		}

		public HolidayScheduleVector(IEnumerable<HolidaySchedule> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (HolidaySchedule elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Creates an empty native vector that this wrapper owns.
		/// </summary>
		public HolidayScheduleVector() : this(maci_dotnet_nativePINVOKE.new_HolidayScheduleVector(), true) {
		}

		public HolidaySchedule this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		public int Count {
			get {
				// The native size is a uint and is cast to int here.
				return (int)size();
			}
		}

		public void CopyTo(HolidaySchedule[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(HolidaySchedule[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: Count 3 and array length 4 allow arrayIndex 0 or 1; arrayIndex 2 gives 5 >
			// 4 and throws before anything is copied.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// Count is read again from the native side on each pass, and each element is an owned
			// copy independent of the vector.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public HolidaySchedule[] ToArray() {
			HolidaySchedule[] array = new HolidaySchedule[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<HolidaySchedule> IEnumerable<HolidaySchedule>.GetEnumerator() {
			return new HolidayScheduleVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new HolidayScheduleVectorEnumerator(this);
		}

		public HolidayScheduleVectorEnumerator GetEnumerator() {
			return new HolidayScheduleVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class HolidayScheduleVectorEnumerator : IEnumerator, IEnumerator<HolidaySchedule>, IDisposable {
			private HolidayScheduleVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Size captured at construction; any later difference makes MoveNext stop and Reset
			/// throw.
			/// </summary>
			private int currentSize;

			public HolidayScheduleVectorEnumerator(HolidayScheduleVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public HolidaySchedule Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (HolidaySchedule)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Advances only while the next index is in range and the size still equals the
			/// captured one; otherwise it clears the current element and returns false. Example
			/// with two elements: the index moves to 0, then to 1, and the third call fails because
			/// 2 &lt; 2 is false.
			/// </summary>
			public bool MoveNext() {
				int size = collectionRef.Count;
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					// Goes through the indexer, so the element is a non-owning wrapper rather than
					// a copy.
					currentObject = collectionRef[currentIndex];
				} else {
					currentObject = null;
				}
				return moveOkay;
			}

			/// <summary>
			/// The position is cleared before the size check, so even when Reset throws, the
			/// enumerator is back before the first element.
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
			maci_dotnet_nativePINVOKE.HolidayScheduleVector_Clear(swigCPtr);
		}

		public void Add(HolidaySchedule x) {
			maci_dotnet_nativePINVOKE.HolidayScheduleVector_Add(swigCPtr, HolidaySchedule.getCPtr(x));
			// A native failure is recorded as a pending exception and is rethrown here.
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.HolidayScheduleVector_size(swigCPtr);
		}

		private HolidaySchedule getitemcopy(int index) {
			// Built with ownership true, so the caller's wrapper frees this copy.
			HolidaySchedule ret = new HolidaySchedule(maci_dotnet_nativePINVOKE.HolidayScheduleVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private HolidaySchedule getitem(int index) {
			// Built with ownership false: the wrapper refers to the element inside the vector and
			// does not free it.
			HolidaySchedule ret = new HolidaySchedule(maci_dotnet_nativePINVOKE.HolidayScheduleVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, HolidaySchedule val) {
			maci_dotnet_nativePINVOKE.HolidayScheduleVector_setitem(swigCPtr, index, HolidaySchedule.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
