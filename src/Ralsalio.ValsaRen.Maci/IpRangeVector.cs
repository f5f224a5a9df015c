/*
 * Presents a native vector of IpRange objects as a .NET collection. The wrapper keeps only a
 * handle and an ownership flag, and every read, write, count and add goes into native code through
 * maci_dotnet_nativePINVOKE. Constructors either adopt an existing pointer or create a new native
 * vector and fill it with Add. The indexer returns wrappers created without ownership, while
 * CopyTo and ToArray build wrappers with ownership set, one index at a time. The nested enumerator
 * walks the indexes through the indexer and stops as soon as the live count differs from the count
 * it took when it was created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of IpRange; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("BE224FD2-B1CC-5956-8510-955744DEE5C2")]
	public class IpRangeVector : IDisposable, IEnumerable, IEnumerable<IpRange> {
		/// <summary>
		/// Native vector handle; HandleRef keeps this wrapper reachable for the whole of each
		/// native call that receives it.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// When true, Dispose deletes the native vector; a pointer adopted with false is only
		/// detached.
		/// </summary>
		protected bool swigCMemOwn;

		internal IpRangeVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(IpRangeVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~IpRangeVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs under a lock on this object, so the finalizer and an explicit Dispose cannot both
		/// delete the vector. The flag is cleared before deletion and the handle is zeroed
		/// afterwards, so a later call finds a zero handle and does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_IpRangeVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Creates an empty owned native vector first, then adds the elements in order; an element
		/// that is not an IpRange makes the foreach cast throw InvalidCastException.
		/// </summary>
		public IpRangeVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (IpRange elem in c) {
				this.Add(elem);
			}
		}

		public IpRangeVector(IEnumerable<IpRange> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (IpRange elem in c) {
				this.Add(elem);
			}
		}

		public IpRangeVector() : this(maci_dotnet_nativePINVOKE.new_IpRangeVector(), true) {
		}

		public IpRange this[int index] {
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

		public void CopyTo(IpRange[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(IpRange[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// For example, arrayIndex 2 with Count 3 needs 5 slots, so a 4-element array is
			// rejected before anything is written.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// Elements come from getitemcopy, so the array holds wrappers created with ownership
			// set, unlike the ones the indexer returns.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public IpRange[] ToArray() {
			IpRange[] array = new IpRange[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<IpRange> IEnumerable<IpRange>.GetEnumerator() {
			return new IpRangeVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new IpRangeVectorEnumerator(this);
		}

		public IpRangeVectorEnumerator GetEnumerator() {
			return new IpRangeVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class IpRangeVectorEnumerator : IEnumerator, IEnumerator<IpRange>, IDisposable {
			private IpRangeVector collectionRef;
			private int currentIndex;
			private object currentObject;
			private int currentSize;

			public IpRangeVectorEnumerator(IpRangeVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public IpRange Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (IpRange)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// A move succeeds only while the next index is below the live count and that count
				// still equals the snapshot; with 2 elements the third call fails, and so does any
				// call made after the count has changed.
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
			maci_dotnet_nativePINVOKE.IpRangeVector_Clear(swigCPtr);
		}

		public void Add(IpRange x) {
			maci_dotnet_nativePINVOKE.IpRangeVector_Add(swigCPtr, IpRange.getCPtr(x));
			// Any exception the native Add left pending is rethrown here as a managed exception.
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.IpRangeVector_size(swigCPtr);
		}

		private IpRange getitemcopy(int index) {
			IpRange ret = new IpRange(maci_dotnet_nativePINVOKE.IpRangeVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private IpRange getitem(int index) {
			// The ownership flag is false here, so indexer results and enumerator values are
			// wrappers not marked to own their native element.
			IpRange ret = new IpRange(maci_dotnet_nativePINVOKE.IpRangeVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, IpRange val) {
			maci_dotnet_nativePINVOKE.IpRangeVector_setitem(swigCPtr, index, IpRange.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
