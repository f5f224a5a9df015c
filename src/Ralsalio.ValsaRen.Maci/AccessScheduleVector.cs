/*
 * Wraps a native vector of AccessSchedule objects behind a .NET list-like API; almost every member
 * forwards to a maci_dotnet_nativePINVOKE entry point using the native handle in swigCPtr. Whether
 * the wrapper deletes that native vector on disposal depends on swigCMemOwn, which swigRelease can
 * hand off to other code. After most native calls, a pending native error is rethrown as a managed
 * exception. Element access has two modes: the indexer and the enumerator return wrappers that
 * view elements in place, while CopyTo and ToArray produce owned copies.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	[Guid("015A2AE2-9AF0-4B72-B1F2-8388DB1EF210")]
	public class AccessScheduleVector : IDisposable, IEnumerable, IEnumerable<AccessSchedule> {
		/// <summary>
		/// Native vector handle; set to a zero handle once disposed, which turns later Dispose
		/// calls into no-ops.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when this wrapper is responsible for deleting the native vector.
		/// </summary>
		protected bool swigCMemOwn;

		internal AccessScheduleVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// Passes a zero handle for a null wrapper, so native calls receive a null pointer instead
		/// of a NullReferenceException being thrown here.
		/// </summary>
		internal static HandleRef getCPtr(AccessScheduleVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Transfers ownership of the native vector to the caller: the handle is captured first and
		/// the flag is cleared before Dispose, so Dispose only zeroes this wrapper's handle and
		/// does not delete the vector the returned handle still points to.
		/// </summary>
		internal static HandleRef swigRelease(AccessScheduleVector obj) {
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

		~AccessScheduleVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs under a lock and clears the ownership flag before deleting, so a second call from
		/// Dispose or the finalizer cannot delete the native vector twice; a non-owning wrapper
		/// only drops its handle.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_AccessScheduleVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Creates an empty native vector through the parameterless constructor, then appends each
		/// element; a non-generic sequence element that is not an AccessSchedule makes the foreach
		/// cast throw InvalidCastException.
		/// </summary>
		public AccessScheduleVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (AccessSchedule elem in c) {
				this.Add(elem);
			}
		}

		public AccessScheduleVector(IEnumerable<AccessSchedule> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (AccessSchedule elem in c) {
				this.Add(elem);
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
		/// The getter returns a non-owning wrapper over the element stored in the native vector, so
		/// changes made through it affect the vector, and it must not be used after the vector is
		/// disposed.
		/// </summary>
		public AccessSchedule this[int index]  {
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
			// Capacity can only grow or stay the same: for example, with Count 4, setting 3
			// throws, while setting 10 reserves space for 10 elements.
			set {
				if (value < size())
					throw new ArgumentOutOfRangeException("Capacity");
				reserve((uint)value);
			}
		}

		/// <summary>
		/// The native size is unsigned and is cast to int here.
		/// </summary>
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

		public void CopyTo(AccessSchedule[] array)
		{
			CopyTo(0, array, 0, this.Count);
		}

		public void CopyTo(AccessSchedule[] array, int arrayIndex)
		{
			CopyTo(0, array, arrayIndex, this.Count);
		}

		/// <summary>
		/// Validates everything before copying, so a failure leaves the array unchanged; for
		/// example, with Count 5, index 3 and count 3, index+count is 6, which exceeds 5, so this
		/// throws ArgumentException.
		/// </summary>
		public void CopyTo(int index, AccessSchedule[] array, int arrayIndex, int count)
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
			// getitemcopy returns owned copies, so each array element stays valid independently of
			// this vector.
			for (int i=0; i<count; i++)
				array.SetValue(getitemcopy(index+i), arrayIndex+i);
		}

		/// <summary>
		/// The array is sized from Count before copying, so CopyTo's length check always passes
		/// here.
		/// </summary>
		public AccessSchedule[] ToArray() {
			AccessSchedule[] array = new AccessSchedule[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<AccessSchedule> IEnumerable<AccessSchedule>.GetEnumerator() {
			return new AccessScheduleVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new AccessScheduleVectorEnumerator(this);
		}

		public AccessScheduleVectorEnumerator GetEnumerator() {
			return new AccessScheduleVectorEnumerator(this);
		}

		// Type-safe enumerator
		/// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
		/// whenever the collection is modified. This has been done for changes in the size of the
		/// collection but not when one of the elements of the collection is modified as it is a bit
		/// tricky to detect unmanaged code that modifies the collection under our feet.
		[Guid("E597202E-A736-4B1F-B1BC-4BE3102BDE3F")]
		public  sealed class AccessScheduleVectorEnumerator : IEnumerator, IEnumerator<AccessSchedule>, IDisposable {
			/// <summary>
			/// Only detects changes in size: the size is recorded once in the constructor and
			/// compared on each MoveNext and Reset.
			/// </summary>
			private AccessScheduleVector collectionRef;
			private int currentIndex;
			/// <summary>
			/// Holds the wrapper from the indexer, so it is a non-owning view of the native
			/// element, not a copy.
			/// </summary>
			private object currentObject;
			private int currentSize;

			public AccessScheduleVectorEnumerator(AccessScheduleVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			// Type-safe iterator Current
			public AccessSchedule Current {
				get {
					// Guards are checked in order, before start, past the end, then null
					// currentObject; currentObject is cleared whenever MoveNext returns false.
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (AccessSchedule)currentObject;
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
				// Advances only while the next index is in range and the size still matches the
				// recorded size; for example, if the recorded size is 3 and an Add makes it 4, the
				// next call returns false.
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
			/// Restarts at -1 before checking the size, so the enumerator is reset even when it
			/// then throws.
			/// </summary>
			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new InvalidOperationException("Collection modified.");
				}
			}

			/// <summary>
			/// Only clears the cursor state; it does not dispose the collection or the current
			/// element.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}

		public void Clear() {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_Clear(swigCPtr);
		}

		/// <summary>
		/// Native errors raised while appending are rethrown here as managed exceptions.
		/// </summary>
		public void Add(AccessSchedule x) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_Add(swigCPtr, AccessSchedule.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.AccessScheduleVector_size(swigCPtr);
		}

		private uint capacity() {
			return maci_dotnet_nativePINVOKE.AccessScheduleVector_capacity(swigCPtr);
		}

		private void reserve(uint n) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_reserve(swigCPtr, n);
		}

		public AccessScheduleVector() : this(maci_dotnet_nativePINVOKE.new_AccessScheduleVector__SWIG_0(), true) {
		}

		public AccessScheduleVector(AccessScheduleVector other) : this(maci_dotnet_nativePINVOKE.new_AccessScheduleVector__SWIG_1(AccessScheduleVector.getCPtr(other)), true) {
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		public AccessScheduleVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_AccessScheduleVector__SWIG_2(capacity), true) {
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Requests a native copy and marks the wrapper as owning it, so disposing the returned
		/// object frees that copy.
		/// </summary>
		private AccessSchedule getitemcopy(int index) {
			AccessSchedule ret = new AccessSchedule(maci_dotnet_nativePINVOKE.AccessScheduleVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// The false ownership flag means the returned wrapper never deletes the element, which
		/// still belongs to the native vector.
		/// </summary>
		private AccessSchedule getitem(int index) {
			AccessSchedule ret = new AccessSchedule(maci_dotnet_nativePINVOKE.AccessScheduleVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, AccessSchedule val) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_setitem(swigCPtr, index, AccessSchedule.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void AddRange(AccessScheduleVector values) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_AddRange(swigCPtr, AccessScheduleVector.getCPtr(values));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// A zero native pointer becomes null; otherwise the returned vector owns its native
		/// storage and must be disposed separately from this one.
		/// </summary>
		public AccessScheduleVector GetRange(int index, int count) {
			IntPtr cPtr = maci_dotnet_nativePINVOKE.AccessScheduleVector_GetRange(swigCPtr, index, count);
			AccessScheduleVector ret = (cPtr == IntPtr.Zero) ? null : new AccessScheduleVector(cPtr, true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public void Insert(int index, AccessSchedule x) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_Insert(swigCPtr, index, AccessSchedule.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void InsertRange(int index, AccessScheduleVector values) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_InsertRange(swigCPtr, index, AccessScheduleVector.getCPtr(values));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void RemoveAt(int index) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_RemoveAt(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void RemoveRange(int index, int count) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_RemoveRange(swigCPtr, index, count);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Static factory that builds a new owned vector holding count entries of value; a zero
		/// native pointer yields null.
		/// </summary>
		public static AccessScheduleVector Repeat(AccessSchedule value, int count) {
			IntPtr cPtr = maci_dotnet_nativePINVOKE.AccessScheduleVector_Repeat(AccessSchedule.getCPtr(value), count);
			AccessScheduleVector ret = (cPtr == IntPtr.Zero) ? null : new AccessScheduleVector(cPtr, true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Unlike the ranged overload, this call does not check for a pending native exception
		/// afterward.
		/// </summary>
		public void Reverse() {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_Reverse__SWIG_0(swigCPtr);
		}

		public void Reverse(int index, int count) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_Reverse__SWIG_1(swigCPtr, index, count);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void SetRange(int index, AccessScheduleVector values) {
			maci_dotnet_nativePINVOKE.AccessScheduleVector_SetRange(swigCPtr, index, AccessScheduleVector.getCPtr(values));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

	}
}
