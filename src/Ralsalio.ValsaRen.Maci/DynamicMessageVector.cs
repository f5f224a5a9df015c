/*
 * Presents a native vector of DynamicMessage as a .NET collection whose every operation crosses to
 * the native side through maci_dotnet_nativePINVOKE. The managed side caches nothing, so Count
 * asks for the native size each time it is read. Reads by index or by enumeration yield wrappers
 * that do not own the element, while CopyTo and ToArray fetch owned copies that are freed when
 * disposed. Each call that can fail is followed by a SWIGPendingException check, which rethrows
 * the pending error as a managed exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of DynamicMessage; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("582B9734-3E91-5650-957F-5A8CD3A1231B")]
	public class DynamicMessageVector : IDisposable, IEnumerable, IEnumerable<DynamicMessage> {
		private HandleRef swigCPtr;
		/// <summary>
		/// True only when this wrapper created the native vector or was handed ownership; Dispose
		/// deletes the native vector only in that case.
		/// </summary>
		protected bool swigCMemOwn;

		internal DynamicMessageVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(DynamicMessageVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~DynamicMessageVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_DynamicMessageVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Builds a new owned vector and adds each element in order. In this non-generic form
		/// foreach casts each item, so an item that is not a DynamicMessage throws
		/// InvalidCastException after the earlier items were already added.
		/// </summary>
		public DynamicMessageVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (DynamicMessage elem in c) {
				this.Add(elem);
			}
		}

		public DynamicMessageVector(IEnumerable<DynamicMessage> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (DynamicMessage elem in c) {
				this.Add(elem);
			}
		}

		public DynamicMessageVector() : this(maci_dotnet_nativePINVOKE.new_DynamicMessageVector(), true) {
		}

		/// <summary>
		/// The getter returns a non-owning wrapper over the element still stored in the vector, so
		/// disposing it does not delete the element; the setter hands the value's handle to the
		/// native setitem.
		/// </summary>
		public DynamicMessage this[int index] {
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

		public void CopyTo(DynamicMessage[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(DynamicMessage[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: copying a Count of 3 into an array of length 5 works for arrayIndex 2,
			// filling slots 2 to 4, and throws for arrayIndex 3, since 3 + 3 > 5.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// Each element is an owned copy from getitemcopy, separate from the wrapper the
			// indexer returns, and Count is read again from the native side on every pass.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public DynamicMessage[] ToArray() {
			DynamicMessage[] array = new DynamicMessage[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<DynamicMessage> IEnumerable<DynamicMessage>.GetEnumerator() {
			return new DynamicMessageVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new DynamicMessageVectorEnumerator(this);
		}

		public DynamicMessageVectorEnumerator GetEnumerator() {
			return new DynamicMessageVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class DynamicMessageVectorEnumerator : IEnumerator, IEnumerator<DynamicMessage>, IDisposable {
			private DynamicMessageVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Size captured at construction; MoveNext stops as soon as the vector's live size
			/// differs from it.
			/// </summary>
			private int currentSize;

			public DynamicMessageVectorEnumerator(DynamicMessageVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public DynamicMessage Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (DynamicMessage)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Advances only while the next index is below the live size and that size still equals
			/// the captured one; on failure currentObject is nulled, so a later Current throws.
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
			maci_dotnet_nativePINVOKE.DynamicMessageVector_Clear(swigCPtr);
		}

		public void Add(DynamicMessage x) {
			maci_dotnet_nativePINVOKE.DynamicMessageVector_Add(swigCPtr, DynamicMessage.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.DynamicMessageVector_size(swigCPtr);
		}

		private DynamicMessage getitemcopy(int index) {
			DynamicMessage ret = new DynamicMessage(maci_dotnet_nativePINVOKE.DynamicMessageVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private DynamicMessage getitem(int index) {
			DynamicMessage ret = new DynamicMessage(maci_dotnet_nativePINVOKE.DynamicMessageVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, DynamicMessage val) {
			maci_dotnet_nativePINVOKE.DynamicMessageVector_setitem(swigCPtr, index, DynamicMessage.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
