/*
 * Wraps a native vector of AesKey objects. Count, the indexer, Add and Clear forward to native
 * calls, and the nested enumerator walks the vector by index. Elements read through the indexer or
 * the enumerator come back as non-owning wrappers. CopyTo and ToArray instead build owning ones.
 * The native storage is deleted on Dispose or finalization only when this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of AesKey; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("021C4288-4950-5AB1-ADBC-06757D535803")]
	public class AesKeyVector : IDisposable, IEnumerable, IEnumerable<AesKey> {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal AesKeyVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(AesKeyVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~AesKeyVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// Same guarded disposal as AesKey: the lock plus clearing the flag and handle make
			// repeated calls harmless.
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_AesKeyVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		public AesKeyVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			// The foreach casts each element to AesKey, so an element of another type throws
			// InvalidCastException part way through, and the elements before it stay added.
			foreach (AesKey elem in c) {
				this.Add(elem);
			}
		}

		public AesKeyVector(IEnumerable<AesKey> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (AesKey elem in c) {
				this.Add(elem);
			}
		}

		public AesKeyVector() : this(maci_dotnet_nativePINVOKE.new_AesKeyVector(), true) {
		}

		public AesKey this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		public int Count {
			get {
				// The native size is unsigned and is cast to int here.
				return (int)size();
			}
		}

		public void CopyTo(AesKey[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(AesKey[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: with Count 3, array length 4 and arrayIndex 2, 2 + 3 = 5 exceeds 4, so
			// nothing is copied and ArgumentException is thrown.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public AesKey[] ToArray() {
			AesKey[] array = new AesKey[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<AesKey> IEnumerable<AesKey>.GetEnumerator() {
			return new AesKeyVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new AesKeyVectorEnumerator(this);
		}

		/// <summary>
		/// This typed overload lets foreach use the concrete enumerator directly instead of going
		/// through the interfaces.
		/// </summary>
		public AesKeyVectorEnumerator GetEnumerator() {
			return new AesKeyVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class AesKeyVectorEnumerator : IEnumerator, IEnumerator<AesKey>, IDisposable {
			private AesKeyVector collectionRef;
			private int currentIndex;
			private object currentObject;
			private int currentSize;

			public AesKeyVectorEnumerator(AesKeyVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				// The count at creation is kept so that a later size change can be detected.
				currentSize = collectionRef.Count;
			}

			public AesKey Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (AesKey)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Example: with 2 elements, MoveNext succeeds for indexes 0 and 1 and then returns
				// false. It also returns false as soon as the native size differs from the
				// snapshot.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					// The indexer goes through getitem, so Current is a wrapper that never deletes
					// its native object.
					currentObject = collectionRef[currentIndex];
				} else {
					// With currentObject null, reading Current after any failed move throws.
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
			maci_dotnet_nativePINVOKE.AesKeyVector_Clear(swigCPtr);
		}

		public void Add(AesKey x) {
			// A null key is passed to the native side as a zero handle.
			maci_dotnet_nativePINVOKE.AesKeyVector_Add(swigCPtr, AesKey.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.AesKeyVector_size(swigCPtr);
		}

		private AesKey getitemcopy(int index) {
			AesKey ret = new AesKey(maci_dotnet_nativePINVOKE.AesKeyVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private AesKey getitem(int index) {
			// Ownership false: this wrapper never deletes the native object it points to.
			AesKey ret = new AesKey(maci_dotnet_nativePINVOKE.AesKeyVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, AesKey val) {
			maci_dotnet_nativePINVOKE.AesKeyVector_setitem(swigCPtr, index, AesKey.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
