/*
 * Presents a native vector of ContactlessL1Key objects as a .NET collection. The indexer, Count,
 * Add and Clear each forward to native entry points through swigCPtr, while CopyTo and ToArray
 * build managed arrays of element wrappers that own their native objects. Enumeration runs by
 * index through the nested enumerator, which records Count when it is created and stops once the
 * native size differs. Wrappers returned by the indexer do not own their element, so they depend
 * on the vector still holding it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of ContactlessL1Key; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("A36F2579-BF15-531C-85C2-EB4EFC3D05FF")]
	public class ContactlessL1KeyVector : IDisposable, IEnumerable, IEnumerable<ContactlessL1Key> {
		/// <summary>
		/// Handle to the native vector, passed to every native call on this collection.
		/// </summary>
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal ContactlessL1KeyVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(ContactlessL1KeyVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ContactlessL1KeyVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Deletes the native vector only if this wrapper owns it, then zeroes the handle so
		/// repeated calls are harmless.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ContactlessL1KeyVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// foreach casts each element to ContactlessL1Key, so a non-key element throws
		/// InvalidCastException after the elements before it have already been added.
		/// </summary>
		public ContactlessL1KeyVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessL1Key elem in c) {
				this.Add(elem);
			}
		}

		public ContactlessL1KeyVector(IEnumerable<ContactlessL1Key> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessL1Key elem in c) {
				this.Add(elem);
			}
		}

		public ContactlessL1KeyVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessL1KeyVector(), true) {
		}

		public ContactlessL1Key this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		public int Count {
			get {
				// The native size is unsigned and is narrowed to int here.
				return (int)size();
			}
		}

		public void CopyTo(ContactlessL1Key[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(ContactlessL1Key[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: with Count 3, an array of length 4 and arrayIndex 2, 2 + 3 = 5 is more than
			// 4, so the call throws before any slot is written.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// Elements come from getitemcopy, so each array slot owns its native object and the
			// caller must dispose it; Count is read again from native code on every pass.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public ContactlessL1Key[] ToArray() {
			ContactlessL1Key[] array = new ContactlessL1Key[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<ContactlessL1Key> IEnumerable<ContactlessL1Key>.GetEnumerator() {
			return new ContactlessL1KeyVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new ContactlessL1KeyVectorEnumerator(this);
		}

		/// <summary>
		/// This public strongly typed enumerator lets foreach over this class bind to it directly
		/// rather than to the interface forms.
		/// </summary>
		public ContactlessL1KeyVectorEnumerator GetEnumerator() {
			return new ContactlessL1KeyVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class ContactlessL1KeyVectorEnumerator : IEnumerator, IEnumerator<ContactlessL1Key>, IDisposable {
			private ContactlessL1KeyVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Count captured when the enumerator was created; MoveNext compares against it to
			/// detect size changes.
			/// </summary>
			private int currentSize;

			public ContactlessL1KeyVectorEnumerator(ContactlessL1KeyVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public ContactlessL1Key Current {
				get {
					// After MoveNext has returned false at the end, currentIndex stays on the last
					// index, so this getter fails on the null currentObject check rather than on
					// the finished check.
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (ContactlessL1Key)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Example: with two elements, the first two calls move to index 0 and then 1, and
				// the third returns false; an Add or Clear between calls also makes it return
				// false.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					// Reads through the indexer, so Current is a non-owning wrapper tied to the
					// vector's element.
					currentObject = collectionRef[currentIndex];
				} else {
					currentObject = null;
				}
				return moveOkay;
			}

			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				// Resetting is refused once the size differs from the captured one, though the
				// index has already been set back to -1.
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
			maci_dotnet_nativePINVOKE.ContactlessL1KeyVector_Clear(swigCPtr);
		}

		public void Add(ContactlessL1Key x) {
			maci_dotnet_nativePINVOKE.ContactlessL1KeyVector_Add(swigCPtr, ContactlessL1Key.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.ContactlessL1KeyVector_size(swigCPtr);
		}

		private ContactlessL1Key getitemcopy(int index) {
			// Wrapped as owned, so disposing the result deletes its native object and leaves the
			// vector's element as it is.
			ContactlessL1Key ret = new ContactlessL1Key(maci_dotnet_nativePINVOKE.ContactlessL1KeyVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private ContactlessL1Key getitem(int index) {
			// Wrapped without ownership: disposing the result leaves the element in the vector
			// untouched.
			ContactlessL1Key ret = new ContactlessL1Key(maci_dotnet_nativePINVOKE.ContactlessL1KeyVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, ContactlessL1Key val) {
			// A null val is passed as a zero handle; errors reported by the native side come back
			// as the pending exception.
			maci_dotnet_nativePINVOKE.ContactlessL1KeyVector_setitem(swigCPtr, index, ContactlessL1Key.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
