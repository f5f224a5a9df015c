/*
 * Exposes a native vector of uint as an indexable .NET enumerable with Add, Clear, Count and
 * copying to arrays. Each member forwards to maci_dotnet_nativePINVOKE through swigCPtr, and all
 * but Clear and size rethrow an exception left pending natively. The nested enumerator reads
 * through the indexer and stops once the native count differs from the one it stored at creation.
 * Disposal frees the native vector only when swigCMemOwn is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of uint; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("F73FD02C-FBBB-5B5E-AAAD-4DCB44BD1CD5")]
	public class UnsignedIntVector : IDisposable, IEnumerable, IEnumerable<uint> {
		/// <summary>
		/// Handle to the native vector, reset to a zero handle by Dispose.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Ownership flag. It is cleared before the delete call, so repeated Dispose calls delete
		/// once at most.
		/// </summary>
		protected bool swigCMemOwn;

		internal UnsignedIntVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(UnsignedIntVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~UnsignedIntVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The lock keeps an explicit Dispose and the finalizer from both deleting the vector.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_UnsignedIntVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// The foreach unboxes each item to uint. A null item throws NullReferenceException, and
		/// the values added before it stay in the vector.
		/// </summary>
		public UnsignedIntVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (uint elem in c) {
				this.Add(elem);
			}
		}

		public UnsignedIntVector(IEnumerable<uint> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (uint elem in c) {
				this.Add(elem);
			}
		}

		public UnsignedIntVector() : this(maci_dotnet_nativePINVOKE.new_UnsignedIntVector(), true) {
		}

		public uint this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		/// <summary>
		/// Queried natively on every access and cast from uint to int.
		/// </summary>
		public int Count {
			get {
				return (int)size();
			}
		}

		public void CopyTo(uint[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// Example: a 3-element vector into an array of length 4 works at arrayIndex 1 (1 + 3 = 4)
		/// and throws at arrayIndex 2 before writing. Count is re-read natively on each loop pass.
		/// </summary>
		public void CopyTo(uint[] array, int arrayIndex) {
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
		/// Sized from Count, so an empty vector gives an empty array.
		/// </summary>
		public uint[] ToArray() {
			uint[] array = new uint[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<uint> IEnumerable<uint>.GetEnumerator() {
			return new UnsignedIntVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new UnsignedIntVectorEnumerator(this);
		}

		/// <summary>
		/// foreach uses this concretely typed enumerator. Each call starts before the first element
		/// with the current Count stored.
		/// </summary>
		public UnsignedIntVectorEnumerator GetEnumerator() {
			return new UnsignedIntVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class UnsignedIntVectorEnumerator : IEnumerator, IEnumerator<uint>, IDisposable {
			private UnsignedIntVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// The size captured at creation; MoveNext and Reset compare the live Count against it.
			/// </summary>
			private int currentSize;

			public UnsignedIntVectorEnumerator(UnsignedIntVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			/// <summary>
			/// currentObject holds a boxed uint, so it is null only before the first step or after
			/// a failed MoveNext. Current throws in those states and otherwise unboxes the value.
			/// </summary>
			public uint Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (uint)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Example: for elements 5 and 9, the calls return true with 5, true with 9, then
			/// false. An Add between steps changes the size, so the next call returns false.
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
			/// Rewinds first, then throws if the size changed, without updating currentSize.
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
			maci_dotnet_nativePINVOKE.UnsignedIntVector_Clear(swigCPtr);
		}

		/// <summary>
		/// Passes the value to the native append and rethrows any pending native exception.
		/// </summary>
		public void Add(uint x) {
			maci_dotnet_nativePINVOKE.UnsignedIntVector_Add(swigCPtr, x);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.UnsignedIntVector_size(swigCPtr);
		}

		/// <summary>
		/// No index check is made on this side. CopyTo uses this read and the indexer uses getitem,
		/// and both throw what the native call left pending.
		/// </summary>
		private uint getitemcopy(int index) {
			uint ret = maci_dotnet_nativePINVOKE.UnsignedIntVector_getitemcopy(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private uint getitem(int index) {
			uint ret = maci_dotnet_nativePINVOKE.UnsignedIntVector_getitem(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, uint val) {
			maci_dotnet_nativePINVOKE.UnsignedIntVector_setitem(swigCPtr, index, val);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
