/*
 * Presents a native vector of ContactlessMifareKey objects as a managed collection with indexing,
 * Count, Add, Clear, CopyTo and enumeration. Every operation works through swigCPtr on the native
 * vector; nothing is cached on the managed side apart from the snapshot held by the enumerator.
 * The indexer and enumerator return wrappers that borrow the vector's element, while CopyTo and
 * ToArray return wrappers that own their native objects. The enumerator walks indices from 0 and
 * ends early if the native size changes during the walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of ContactlessMifareKey; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("F6802F62-1243-5053-8DE4-E44E5810AF0D")]
	public class ContactlessMifareKeyVector : IDisposable, IEnumerable, IEnumerable<ContactlessMifareKey> {
		/// <summary>
		/// Handle to the native vector used by every member of this collection.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Set by the public constructors; the internal constructor may wrap a vector owned
		/// elsewhere, and then Dispose never deletes it.
		/// </summary>
		protected bool swigCMemOwn;

		internal ContactlessMifareKeyVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(ContactlessMifareKeyVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ContactlessMifareKeyVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Deleting happens only when owned; the handle is zeroed either way, so later calls on
		/// this wrapper pass a null pointer.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ContactlessMifareKeyVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Each element is cast in the foreach, so a wrong type throws partway through with the
		/// earlier keys already added.
		/// </summary>
		public ContactlessMifareKeyVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessMifareKey elem in c) {
				this.Add(elem);
			}
		}

		public ContactlessMifareKeyVector(IEnumerable<ContactlessMifareKey> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessMifareKey elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Both collection constructors chain here first, so the native vector exists before any
		/// Add.
		/// </summary>
		public ContactlessMifareKeyVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessMifareKeyVector(), true) {
		}

		public ContactlessMifareKey this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		public int Count {
			get {
				// The unsigned native size is cast to int.
				return (int)size();
			}
		}

		public void CopyTo(ContactlessMifareKey[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(ContactlessMifareKey[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: Count 2 into an array of length 2 at arrayIndex 1 gives 1 + 2 = 3 > 2 and
			// throws; at arrayIndex 0 it fits exactly.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// getitemcopy gives each slot its own owned wrapper; Count is queried natively on
			// every iteration.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public ContactlessMifareKey[] ToArray() {
			// An empty vector gives a zero-length array, and CopyTo's checks pass.
			ContactlessMifareKey[] array = new ContactlessMifareKey[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<ContactlessMifareKey> IEnumerable<ContactlessMifareKey>.GetEnumerator() {
			return new ContactlessMifareKeyVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new ContactlessMifareKeyVectorEnumerator(this);
		}

		public ContactlessMifareKeyVectorEnumerator GetEnumerator() {
			return new ContactlessMifareKeyVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class ContactlessMifareKeyVectorEnumerator : IEnumerator, IEnumerator<ContactlessMifareKey>, IDisposable {
			private ContactlessMifareKeyVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Size captured at creation; a later Add or Clear makes MoveNext return false instead
			/// of continuing.
			/// </summary>
			private int currentSize;

			public ContactlessMifareKeyVectorEnumerator(ContactlessMifareKeyVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public ContactlessMifareKey Current {
				get {
					// -1 means MoveNext has not yet succeeded since creation, Reset or Dispose.
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					// currentObject is null after a failed MoveNext, which also covers reading
					// Current past the end, since currentIndex is not advanced then.
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (ContactlessMifareKey)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Advances only while the next index is in range and the size still equals the
				// snapshot.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					// The indexer returns a non-owning wrapper, valid only while the vector holds
					// that element.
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

			/// <summary>
			/// Only rewinds the state; it holds no native resource of its own.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}

		public void Clear() {
			maci_dotnet_nativePINVOKE.ContactlessMifareKeyVector_Clear(swigCPtr);
		}

		/// <summary>
		/// The key's handle is passed to native code; a null key becomes a zero handle, and any
		/// native error is rethrown here.
		/// </summary>
		public void Add(ContactlessMifareKey x) {
			maci_dotnet_nativePINVOKE.ContactlessMifareKeyVector_Add(swigCPtr, ContactlessMifareKey.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.ContactlessMifareKeyVector_size(swigCPtr);
		}

		private ContactlessMifareKey getitemcopy(int index) {
			ContactlessMifareKey ret = new ContactlessMifareKey(maci_dotnet_nativePINVOKE.ContactlessMifareKeyVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private ContactlessMifareKey getitem(int index) {
			// Wrapped as not owned, so disposing it does not delete the vector's element.
			ContactlessMifareKey ret = new ContactlessMifareKey(maci_dotnet_nativePINVOKE.ContactlessMifareKeyVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, ContactlessMifareKey val) {
			// A null val becomes a zero handle; a pending native exception is rethrown after the
			// call.
			maci_dotnet_nativePINVOKE.ContactlessMifareKeyVector_setitem(swigCPtr, index, ContactlessMifareKey.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
