/*
 * Exposes a native vector of ContactlessKeysType values as an enumerable .NET collection. Each
 * value crosses the boundary as an int: Add and the indexer setter cast the enum to int, and reads
 * cast the int back. Because elements are plain values, there are no per-element wrappers or
 * ownership flags, and getitem and getitemcopy both return a value. Calls that can fail go through
 * maci_dotnet_nativePINVOKE and then rethrow any error the native side left pending. The
 * enumerator reads by index and stops once Count differs from the count it saw at creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of ContactlessKeysType; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("0460ED8F-5F22-5D7D-A8CC-148D0095AE3F")]
	public class ContactlessKeysTypeVector : IDisposable, IEnumerable, IEnumerable<ContactlessKeysType> {
		/// <summary>
		/// Pointer to the native vector, set to zero by Dispose.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Whether Dispose must delete the native vector. It is cleared before the delete, so the
		/// delete runs at most once.
		/// </summary>
		protected bool swigCMemOwn;

		internal ContactlessKeysTypeVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper gives a zero handle for native calls.
		/// </summary>
		internal static HandleRef getCPtr(ContactlessKeysTypeVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ContactlessKeysTypeVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Locks on this instance, so the finalizer and an explicit Dispose cannot both reach
		/// delete_ContactlessKeysTypeVector.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ContactlessKeysTypeVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Appends each item through Add. An item that cannot be cast to ContactlessKeysType throws
		/// InvalidCastException from the foreach cast.
		/// </summary>
		public ContactlessKeysTypeVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessKeysType elem in c) {
				this.Add(elem);
			}
		}

		public ContactlessKeysTypeVector(IEnumerable<ContactlessKeysType> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ContactlessKeysType elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Creates an empty native vector owned by this wrapper.
		/// </summary>
		public ContactlessKeysTypeVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessKeysTypeVector(), true) {
		}

		/// <summary>
		/// The getter casts the stored int back to ContactlessKeysType. A C# enum cast does not
		/// check the value, so an int matching no named member still comes back as that number.
		/// </summary>
		public ContactlessKeysType this[int index] {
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

		public void CopyTo(ContactlessKeysType[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// All checks run before any write. With Count 4, an array of 6 and arrayIndex 3, 3 + 4 = 7
		/// exceeds 6, so it throws ArgumentException.
		/// </summary>
		public void CopyTo(ContactlessKeysType[] array, int arrayIndex) {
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
		/// Empty vector gives an empty array.
		/// </summary>
		public ContactlessKeysType[] ToArray() {
			ContactlessKeysType[] array = new ContactlessKeysType[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<ContactlessKeysType> IEnumerable<ContactlessKeysType>.GetEnumerator() {
			return new ContactlessKeysTypeVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new ContactlessKeysTypeVectorEnumerator(this);
		}

		public ContactlessKeysTypeVectorEnumerator GetEnumerator() {
			return new ContactlessKeysTypeVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class ContactlessKeysTypeVectorEnumerator : IEnumerator, IEnumerator<ContactlessKeysType>, IDisposable {
			private ContactlessKeysTypeVector collectionRef;
			private int currentIndex;
			/// <summary>
			/// Boxed enum value of the current element, or null. Null makes Current throw.
			/// </summary>
			private object currentObject;
			/// <summary>
			/// Count at construction, compared against the live count on every MoveNext.
			/// </summary>
			private int currentSize;

			public ContactlessKeysTypeVectorEnumerator(ContactlessKeysTypeVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public ContactlessKeysType Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (ContactlessKeysType)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Steps only while the next index is in range and the count is unchanged. With a
			/// snapshot of 1, after one Add the live count is 2, so the call returns false.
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
			/// Resets to before the first element, then throws if the count has changed. The
			/// snapshot is not updated.
			/// </summary>
			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new InvalidOperationException("Collection modified.");
				}
			}

			/// <summary>
			/// Clears the position only; the vector is unaffected.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}

		/// <summary>
		/// Empties the native vector, with no pending-error check afterwards.
		/// </summary>
		public void Clear() {
			maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_Clear(swigCPtr);
		}

		/// <summary>
		/// Sends the enum as its int value, then rethrows any pending native error.
		/// </summary>
		public void Add(ContactlessKeysType x) {
			maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_Add(swigCPtr, (int)x);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_size(swigCPtr);
		}

		/// <summary>
		/// Converts the returned int to ContactlessKeysType. Used by CopyTo and ToArray.
		/// </summary>
		private ContactlessKeysType getitemcopy(int index) {
			ContactlessKeysType ret = (ContactlessKeysType)maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_getitemcopy(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private ContactlessKeysType getitem(int index) {
			ContactlessKeysType ret = (ContactlessKeysType)maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_getitem(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Writes the int value of val at index, then rethrows any native error, such as one raised
		/// for an out-of-range index.
		/// </summary>
		private void setitem(int index, ContactlessKeysType val) {
			maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_setitem(swigCPtr, index, (int)val);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
