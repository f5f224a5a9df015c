/*
 * Presents a native vector of ContactlessSeosKey objects as a managed collection. Reads, writes,
 * Add, Clear and Count all call the native vector through swigCPtr, and each call that can fail
 * rethrows the exception the native side left pending. CopyTo and ToArray build arrays of owned
 * element wrappers, while the indexer and enumerator return wrappers that borrow the vector's
 * elements. The nested enumerator walks indices from 0 and stops once the native size no longer
 * equals the size it captured at creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of ContactlessSeosKey; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("E92CD954-A45B-53F7-8194-483DD04B3620")]
	public class ContactlessSeosKeyVector : IDisposable, IEnumerable, IEnumerable<ContactlessSeosKey> {
		/// <summary>
		/// Native vector handle shared by every member below.
		/// </summary>
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal ContactlessSeosKeyVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(ContactlessSeosKeyVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ContactlessSeosKeyVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Deletes only when owned, then zeroes the handle so repeated Dispose calls or a later
		/// finalizer run do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ContactlessSeosKeyVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Elements are cast in the foreach; a non-key element throws InvalidCastException after
		/// the earlier elements are already in the vector.
		/// </summary>
		public ContactlessSeosKeyVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessSeosKey elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// A null sequence throws before anything is added, although the empty native vector has
		/// already been created.
		/// </summary>
		public ContactlessSeosKeyVector(IEnumerable<ContactlessSeosKey> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessSeosKey elem in c) {
				this.Add(elem);
			}
		}

		public ContactlessSeosKeyVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessSeosKeyVector(), true) {
		}

		public ContactlessSeosKey this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		public int Count {
			get {
				// The unsigned native size is narrowed to int.
				return (int)size();
			}
		}

		public void CopyTo(ContactlessSeosKey[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(ContactlessSeosKey[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: Count 4, array length 6, arrayIndex 3 gives 3 + 4 = 7 > 6 and throws with
			// nothing copied; arrayIndex 2 fills slots 2 to 5.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// Each slot gets an owned wrapper from getitemcopy that the caller must dispose; Count
			// is read natively on each pass.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public ContactlessSeosKey[] ToArray() {
			ContactlessSeosKey[] array = new ContactlessSeosKey[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<ContactlessSeosKey> IEnumerable<ContactlessSeosKey>.GetEnumerator() {
			return new ContactlessSeosKeyVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new ContactlessSeosKeyVectorEnumerator(this);
		}

		/// <summary>
		/// Strongly typed public form used by foreach over this class; the two interface forms
		/// return the same enumerator type.
		/// </summary>
		public ContactlessSeosKeyVectorEnumerator GetEnumerator() {
			return new ContactlessSeosKeyVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class ContactlessSeosKeyVectorEnumerator : IEnumerator, IEnumerator<ContactlessSeosKey>, IDisposable {
			private ContactlessSeosKeyVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Size when the enumerator was made; MoveNext and Reset compare against it.
			/// </summary>
			private int currentSize;

			public ContactlessSeosKeyVectorEnumerator(ContactlessSeosKeyVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public ContactlessSeosKey Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					// Past the end currentIndex is left on the last index, so this check passes
					// there and the null currentObject check below throws instead.
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (ContactlessSeosKey)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Example: with three elements, MoveNext moves through indices 0, 1 and 2, then
				// returns false; if Add ran after the enumerator was created, the next call
				// returns false.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					// The indexer yields a non-owning wrapper tied to the element still held in
					// the vector.
					currentObject = collectionRef[currentIndex];
				} else {
					currentObject = null;
				}
				return moveOkay;
			}

			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				// The index is rewound first, then a changed size makes Reset throw.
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
			maci_dotnet_nativePINVOKE.ContactlessSeosKeyVector_Clear(swigCPtr);
		}

		public void Add(ContactlessSeosKey x) {
			maci_dotnet_nativePINVOKE.ContactlessSeosKeyVector_Add(swigCPtr, ContactlessSeosKey.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.ContactlessSeosKeyVector_size(swigCPtr);
		}

		private ContactlessSeosKey getitemcopy(int index) {
			// Owned wrapper: disposing it deletes its native object and leaves the vector's
			// element in place.
			ContactlessSeosKey ret = new ContactlessSeosKey(maci_dotnet_nativePINVOKE.ContactlessSeosKeyVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private ContactlessSeosKey getitem(int index) {
			// Non-owning wrapper: disposing it never deletes the vector's element.
			ContactlessSeosKey ret = new ContactlessSeosKey(maci_dotnet_nativePINVOKE.ContactlessSeosKeyVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, ContactlessSeosKey val) {
			// A null val is passed as a zero handle; native errors are rethrown after the call.
			maci_dotnet_nativePINVOKE.ContactlessSeosKeyVector_setitem(swigCPtr, index, ContactlessSeosKey.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
