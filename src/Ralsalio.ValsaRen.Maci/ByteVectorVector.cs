/*
 * Exposes a native vector of byte vectors as an enumerable .NET collection of ByteVector wrappers.
 * Every operation is forwarded through maci_dotnet_nativePINVOKE, and calls that can fail are
 * followed by a rethrow of any pending native error. Elements cross the boundary as pointers: Add
 * and the indexer setter pass ByteVector.getCPtr of the argument, while each read creates a new
 * ByteVector wrapper. The indexer and the enumerator return wrappers that do not own their
 * element, whereas CopyTo and ToArray return wrappers that own theirs. Dispose or the finalizer
 * deletes the outer native vector only when this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of ByteVector; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("1633FB53-10A1-53FA-8F36-90039AC9A9EF")]
	public class ByteVectorVector : IDisposable, IEnumerable, IEnumerable<ByteVector> {
		/// <summary>
		/// Pointer to the native outer vector. Dispose sets it to zero.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Whether Dispose must delete the outer vector. It is cleared before the delete, so the
		/// delete happens at most once.
		/// </summary>
		protected bool swigCMemOwn;

		internal ByteVectorVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(ByteVectorVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ByteVectorVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Locks on this instance. Disposing the outer vector leaves alone any ByteVector wrappers
		/// handed out earlier.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ByteVectorVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Each element must be a ByteVector or null; any other type throws InvalidCastException
		/// from the foreach cast. Elements go to native code by pointer, exactly as Add passes
		/// them.
		/// </summary>
		public ByteVectorVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ByteVector elem in c) {
				this.Add(elem);
			}
		}

		public ByteVectorVector(IEnumerable<ByteVector> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (ByteVector elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Starts with an empty native vector that this wrapper owns.
		/// </summary>
		public ByteVectorVector() : this(maci_dotnet_nativePINVOKE.new_ByteVectorVector(), true) {
		}

		/// <summary>
		/// Getting returns a non-owning wrapper, so disposing it never deletes the element held in
		/// this vector.
		/// </summary>
		public ByteVector this[int index] {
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

		public void CopyTo(ByteVector[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// The range is checked before any write. Each slot then gets a new owning ByteVector,
		/// which deletes its native vector when disposed or finalized.
		/// </summary>
		public void CopyTo(ByteVector[] array, int arrayIndex) {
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
		/// Returns an empty array for an empty vector; otherwise it returns one owning wrapper per
		/// element.
		/// </summary>
		public ByteVector[] ToArray() {
			ByteVector[] array = new ByteVector[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<ByteVector> IEnumerable<ByteVector>.GetEnumerator() {
			return new ByteVectorVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new ByteVectorVectorEnumerator(this);
		}

		public ByteVectorVectorEnumerator GetEnumerator() {
			return new ByteVectorVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class ByteVectorVectorEnumerator : IEnumerator, IEnumerator<ByteVector>, IDisposable {
			private ByteVectorVector collectionRef;
			private int currentIndex;
			/// <summary>
			/// Non-owning wrapper from the indexer, or null when there is no current element.
			/// </summary>
			private object currentObject;
			private int currentSize;

			public ByteVectorVectorEnumerator(ByteVectorVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public ByteVector Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (ByteVector)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Each successful step builds a fresh wrapper through the indexer, so reading the same
			/// index twice gives two distinct wrapper objects.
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
			/// Throws after clearing the position if the count changed since construction. The
			/// snapshot is kept, so the enumerator stays unusable.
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
			maci_dotnet_nativePINVOKE.ByteVectorVector_Clear(swigCPtr);
		}

		/// <summary>
		/// Passes the argument's native pointer, and a null ByteVector arrives as a zero pointer.
		/// The argument's own ownership flag is left unchanged.
		/// </summary>
		public void Add(ByteVector x) {
			maci_dotnet_nativePINVOKE.ByteVectorVector_Add(swigCPtr, ByteVector.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.ByteVectorVector_size(swigCPtr);
		}

		/// <summary>
		/// The wrapper is created with ownership, so its Dispose or finalizer deletes the native
		/// vector this call returned.
		/// </summary>
		private ByteVector getitemcopy(int index) {
			ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ByteVectorVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// The wrapper is created without ownership and never deletes the element.
		/// </summary>
		private ByteVector getitem(int index) {
			ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ByteVectorVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Like Add, passes the pointer of val; a null value becomes a zero pointer.
		/// </summary>
		private void setitem(int index, ByteVector val) {
			maci_dotnet_nativePINVOKE.ByteVectorVector_setitem(swigCPtr, index, ByteVector.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
