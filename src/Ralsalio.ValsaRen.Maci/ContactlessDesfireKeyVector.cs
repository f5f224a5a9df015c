/*
 * Makes a native vector of DESFire keys usable as an enumerable .NET collection of
 * ContactlessDesfireKey objects. Each call goes through maci_dotnet_nativePINVOKE on the held
 * handle, and calls that can fail are followed by a check that rethrows any error the native side
 * left pending. Keys travel as native pointers: Add and the indexer setter pass
 * ContactlessDesfireKey.getCPtr of the key, and every read builds a new ContactlessDesfireKey
 * around the returned pointer. The indexer and the enumerator pass false as the ownership flag;
 * CopyTo and ToArray pass true. The enumerator snapshots Count at creation and stops as soon as
 * the live count differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of ContactlessDesfireKey; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("9E056EE8-487B-5068-8AF0-5412418B204E")]
	public class ContactlessDesfireKeyVector : IDisposable, IEnumerable, IEnumerable<ContactlessDesfireKey> {
		/// <summary>
		/// Pointer to the native key vector, set to zero by Dispose.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Whether Dispose must delete the native vector. It is cleared first, so a second Dispose
		/// or the finalizer skips the delete.
		/// </summary>
		protected bool swigCMemOwn;

		internal ContactlessDesfireKeyVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper yields a zero handle, which lets native calls receive "no vector" without
		/// a managed exception.
		/// </summary>
		internal static HandleRef getCPtr(ContactlessDesfireKeyVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ContactlessDesfireKeyVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The lock and the flag together keep delete_ContactlessDesfireKeyVector from running
		/// twice, even if the finalizer and Dispose race.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ContactlessDesfireKeyVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Appends each item through Add. An item that is not a ContactlessDesfireKey, and is not
		/// null, throws InvalidCastException from the foreach cast.
		/// </summary>
		public ContactlessDesfireKeyVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessDesfireKey elem in c) {
				this.Add(elem);
			}
		}

		public ContactlessDesfireKeyVector(IEnumerable<ContactlessDesfireKey> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessDesfireKey elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Allocates an empty native vector owned by this wrapper.
		/// </summary>
		public ContactlessDesfireKeyVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessDesfireKeyVector(), true) {
		}

		/// <summary>
		/// Reads and writes go through getitem and setitem. Each get builds a new
		/// ContactlessDesfireKey object with the ownership flag false.
		/// </summary>
		public ContactlessDesfireKey this[int index] {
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

		public void CopyTo(ContactlessDesfireKey[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// Validates null, a negative start and total length before copying. With an array of 5,
		/// arrayIndex 3 and Count 2, 3 + 2 = 5 fits, so slots 3 and 4 are filled.
		/// </summary>
		public void CopyTo(ContactlessDesfireKey[] array, int arrayIndex) {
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
		/// Sized from Count, then filled by CopyTo from index 0.
		/// </summary>
		public ContactlessDesfireKey[] ToArray() {
			ContactlessDesfireKey[] array = new ContactlessDesfireKey[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<ContactlessDesfireKey> IEnumerable<ContactlessDesfireKey>.GetEnumerator() {
			return new ContactlessDesfireKeyVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new ContactlessDesfireKeyVectorEnumerator(this);
		}

		public ContactlessDesfireKeyVectorEnumerator GetEnumerator() {
			return new ContactlessDesfireKeyVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class ContactlessDesfireKeyVectorEnumerator : IEnumerator, IEnumerator<ContactlessDesfireKey>, IDisposable {
			private ContactlessDesfireKeyVector collectionRef;
			private int currentIndex;
			/// <summary>
			/// Key read by the last successful MoveNext, or null after a failed step, Reset or
			/// Dispose.
			/// </summary>
			private object currentObject;
			/// <summary>
			/// Count captured at construction. Any Add or Clear made afterwards makes MoveNext
			/// return false.
			/// </summary>
			private int currentSize;

			public ContactlessDesfireKeyVectorEnumerator(ContactlessDesfireKeyVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public ContactlessDesfireKey Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (ContactlessDesfireKey)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Moves only while the next index is below the live count and that count still equals
			/// the snapshot. Otherwise it clears currentObject, so a later Current throws.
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
			/// Rewinds to -1, then throws if the vector's count changed since the enumerator was
			/// made.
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
			maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_Clear(swigCPtr);
		}

		/// <summary>
		/// Passes the key's native pointer; a null key arrives as a zero pointer. A pending native
		/// error is rethrown here.
		/// </summary>
		public void Add(ContactlessDesfireKey x) {
			maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_Add(swigCPtr, ContactlessDesfireKey.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_size(swigCPtr);
		}

		/// <summary>
		/// Builds the returned key with the ownership flag true.
		/// </summary>
		private ContactlessDesfireKey getitemcopy(int index) {
			ContactlessDesfireKey ret = new ContactlessDesfireKey(maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Builds the returned key with the ownership flag false.
		/// </summary>
		private ContactlessDesfireKey getitem(int index) {
			ContactlessDesfireKey ret = new ContactlessDesfireKey(maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Replaces the element at index with the key behind val's pointer, then rethrows any
		/// native error, such as one raised for an index out of range.
		/// </summary>
		private void setitem(int index, ContactlessDesfireKey val) {
			maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_setitem(swigCPtr, index, ContactlessDesfireKey.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
