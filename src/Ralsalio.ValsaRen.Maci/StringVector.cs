/*
 * Presents a native vector of strings as a .NET enumerable with indexing, Count, Add, Clear,
 * Contains and copying to arrays. Every member forwards to maci_dotnet_nativePINVOKE through the
 * swigCPtr handle. Most calls then rethrow an exception left pending on the native side. The
 * nested enumerator walks by index through the indexer and stops once Count differs from the count
 * taken when it was created. The native vector is freed on Dispose or finalization only when
 * swigCMemOwn is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of string; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("4A0C77B8-3D9A-59F4-83D3-5FE3DBFAC835")]
	public class StringVector : IDisposable, IEnumerable, IEnumerable<string> {
		/// <summary>
		/// Handle to the native vector. As a HandleRef it keeps this wrapper from being collected
		/// while a native call is running. Dispose resets it to a zero handle.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when this wrapper must free the native vector. It is cleared before the delete
		/// call, so a second Dispose does not delete again.
		/// </summary>
		protected bool swigCMemOwn;

		internal StringVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(StringVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~StringVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The lock on this object stops an explicit Dispose and the finalizer from both deleting
		/// the vector. The handle is zeroed whether or not it was owned.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_StringVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Starts from a new, empty, owned vector and appends the items in order. If an item is not
		/// a string, the foreach cast throws InvalidCastException, and the items already appended
		/// stay in the vector.
		/// </summary>
		public StringVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (string elem in c) {
				this.Add(elem);
			}
		}

		public StringVector(IEnumerable<string> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (string elem in c) {
				this.Add(elem);
			}
		}

		public StringVector() : this(maci_dotnet_nativePINVOKE.new_StringVector(), true) {
		}

		public string this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		/// <summary>
		/// Read from the native side on every access and cast from uint to int, so loops that test
		/// Count make one native call per pass.
		/// </summary>
		public int Count {
			get {
				return (int)size();
			}
		}

		public void CopyTo(string[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// Checks the range before writing anything. For a 3-string vector and arrayIndex 2, the
		/// array needs at least 5 slots; otherwise ArgumentException is thrown. Elements are then
		/// fetched one at a time through getitemcopy.
		/// </summary>
		public void CopyTo(string[] array, int arrayIndex) {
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
		/// The array is sized from Count, so an empty vector gives an empty array.
		/// </summary>
		public string[] ToArray() {
			string[] array = new string[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<string> IEnumerable<string>.GetEnumerator() {
			return new StringVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new StringVectorEnumerator(this);
		}

		/// <summary>
		/// foreach picks this public, concretely typed GetEnumerator over the two interface
		/// versions. All three start a fresh enumerator positioned before the first element.
		/// </summary>
		public StringVectorEnumerator GetEnumerator() {
			return new StringVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class StringVectorEnumerator : IEnumerator, IEnumerator<string>, IDisposable {
			private StringVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// The Count taken at construction. MoveNext and Reset compare it with the live Count
			/// to detect that the vector's size changed.
			/// </summary>
			private int currentSize;

			public StringVectorEnumerator(StringVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			/// <summary>
			/// Throws before the first MoveNext. It also throws once a failed MoveNext has cleared
			/// currentObject, so Current is usable only after a MoveNext that returned true.
			/// </summary>
			public string Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (string)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Advances only while the next index is in range and the size still equals
			/// currentSize. For a 2-element vector it returns true twice, then false with
			/// currentObject cleared. Only the size is compared, so replacing an element through
			/// the indexer goes unnoticed.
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
			/// Rewinds to -1 before checking the size. After a size change it throws with the
			/// enumerator already rewound, and currentSize keeps its old value.
			/// </summary>
			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new InvalidOperationException("Collection modified.");
				}
			}

			/// <summary>
			/// Only rewinds the enumerator; the vector itself is untouched.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}

		public void Clear() {
			maci_dotnet_nativePINVOKE.StringVector_Clear(swigCPtr);
		}

		/// <summary>
		/// Passes the string to the native append and rethrows any exception the native side left
		/// pending.
		/// </summary>
		public void Add(string x) {
			maci_dotnet_nativePINVOKE.StringVector_Add(swigCPtr, x);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.StringVector_size(swigCPtr);
		}

		/// <summary>
		/// The index is not checked on this side. CopyTo uses this copying read, while the indexer
		/// uses getitem; both throw whatever error the native call left pending.
		/// </summary>
		private string getitemcopy(int index) {
			string ret = maci_dotnet_nativePINVOKE.StringVector_getitemcopy(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private string getitem(int index) {
			string ret = maci_dotnet_nativePINVOKE.StringVector_getitem(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, string val) {
			maci_dotnet_nativePINVOKE.StringVector_setitem(swigCPtr, index, val);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		public bool Contains(string value) {
			bool ret = maci_dotnet_nativePINVOKE.StringVector_Contains(swigCPtr, value);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}
}
