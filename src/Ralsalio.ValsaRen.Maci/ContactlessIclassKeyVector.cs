/*
 * Exposes a native vector of iCLASS keys as an enumerable .NET collection of ContactlessIclassKey
 * wrappers. Each operation calls maci_dotnet_nativePINVOKE on the held handle, and calls that can
 * fail are followed by a rethrow of any pending native error. Keys are passed in by pointer
 * through ContactlessIclassKey.getCPtr and read out as new ContactlessIclassKey wrappers. Wrappers
 * from the indexer and the enumerator never delete their key, while those from CopyTo and ToArray
 * delete theirs when disposed or finalized. The vector itself is deleted by Dispose or the
 * finalizer only if this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of ContactlessIclassKey; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("230B3F22-6063-5830-B212-AC3CF1A6856C")]
	public class ContactlessIclassKeyVector : IDisposable, IEnumerable, IEnumerable<ContactlessIclassKey> {
		/// <summary>
		/// Pointer to the native key vector, zero after Dispose.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Set when this wrapper created the vector or was handed ownership. It is cleared before
		/// the delete, so the delete happens at most once.
		/// </summary>
		protected bool swigCMemOwn;

		internal ContactlessIclassKeyVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// Maps a null wrapper to a zero handle for native calls.
		/// </summary>
		internal static HandleRef getCPtr(ContactlessIclassKeyVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ContactlessIclassKeyVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Serialised on this instance. Keys handed out earlier are separate wrappers and are not
		/// disposed here.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ContactlessIclassKeyVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Builds an owned vector and appends each item through Add. A non-key item throws
		/// InvalidCastException from the foreach cast.
		/// </summary>
		public ContactlessIclassKeyVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessIclassKey elem in c) {
				this.Add(elem);
			}
		}

		public ContactlessIclassKeyVector(IEnumerable<ContactlessIclassKey> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessIclassKey elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Starts empty and owns the native vector.
		/// </summary>
		public ContactlessIclassKeyVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessIclassKeyVector(), true) {
		}

		/// <summary>
		/// Getting returns a wrapper made with cMemoryOwn false, so its Dispose only zeroes its
		/// handle and leaves the stored key alone.
		/// </summary>
		public ContactlessIclassKey this[int index] {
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

		public void CopyTo(ContactlessIclassKey[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// Checks bounds first, then reads Count again on each loop pass. Each array slot gets an
		/// owning wrapper whose Dispose deletes the native key it was given.
		/// </summary>
		public void CopyTo(ContactlessIclassKey[] array, int arrayIndex) {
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
		/// Returns an empty array for an empty vector.
		/// </summary>
		public ContactlessIclassKey[] ToArray() {
			ContactlessIclassKey[] array = new ContactlessIclassKey[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<ContactlessIclassKey> IEnumerable<ContactlessIclassKey>.GetEnumerator() {
			return new ContactlessIclassKeyVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new ContactlessIclassKeyVectorEnumerator(this);
		}

		public ContactlessIclassKeyVectorEnumerator GetEnumerator() {
			return new ContactlessIclassKeyVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class ContactlessIclassKeyVectorEnumerator : IEnumerator, IEnumerator<ContactlessIclassKey>, IDisposable {
			private ContactlessIclassKeyVector collectionRef;
			private int currentIndex;
			/// <summary>
			/// Holds the non-owning wrapper read by MoveNext, or null.
			/// </summary>
			private object currentObject;
			/// <summary>
			/// Count snapshot. Adding or clearing during enumeration ends it at the next MoveNext.
			/// </summary>
			private int currentSize;

			public ContactlessIclassKeyVectorEnumerator(ContactlessIclassKeyVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public ContactlessIclassKey Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (ContactlessIclassKey)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// With a snapshot of 2: the first call reads index 0, the second reads index 1, and
			/// the third finds 2 &lt; 2 false, returns false and clears currentObject.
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
			/// Rewinds, then throws if the count no longer matches the snapshot.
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
			maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_Clear(swigCPtr);
		}

		/// <summary>
		/// Stores the key behind x's pointer and leaves x's ownership flag as it was. A null key is
		/// sent as a zero pointer.
		/// </summary>
		public void Add(ContactlessIclassKey x) {
			maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_Add(swigCPtr, ContactlessIclassKey.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_size(swigCPtr);
		}

		/// <summary>
		/// cMemoryOwn true: disposing or finalizing this wrapper calls delete_ContactlessIclassKey
		/// on the pointer returned here.
		/// </summary>
		private ContactlessIclassKey getitemcopy(int index) {
			ContactlessIclassKey ret = new ContactlessIclassKey(maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// cMemoryOwn false: this wrapper never deletes the key it points at.
		/// </summary>
		private ContactlessIclassKey getitem(int index) {
			ContactlessIclassKey ret = new ContactlessIclassKey(maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Sends val's pointer, or zero for null, then rethrows any native error.
		/// </summary>
		private void setitem(int index, ContactlessIclassKey val) {
			maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_setitem(swigCPtr, index, ContactlessIclassKey.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
