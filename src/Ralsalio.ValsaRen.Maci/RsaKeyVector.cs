/*
 * Wraps a native vector of RsaKey and forwards Count, indexing, Add and Clear to
 * maci_dotnet_nativePINVOKE. After most of these calls it checks SWIGPendingException and rethrows
 * the error the native side left there. swigCMemOwn decides whether Dispose or the finalizer
 * deletes the native vector, and the public constructors create a new vector that this wrapper
 * owns. The indexer hands out wrappers that do not own their element, while CopyTo and ToArray
 * hand out owned copies. The enumerator reads elements through the indexer and stops once Count
 * differs from the value it recorded at creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of RsaKey; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("07E00F6C-CCBD-5ABB-B3E7-5C6240F1D70C")]
	public class RsaKeyVector : IDisposable, IEnumerable, IEnumerable<RsaKey> {
		/// <summary>
		/// Address of the native vector, held in a HandleRef so this wrapper stays reachable during
		/// a P/Invoke call. Dispose sets it to zero, so a second Dispose does nothing.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True only when this wrapper must delete the native vector; wrappers built with false
		/// leave deletion to the vector's owner.
		/// </summary>
		protected bool swigCMemOwn;

		internal RsaKeyVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(RsaKeyVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~RsaKeyVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// The lock and the flag cleared before the delete together keep Dispose and the
			// finalizer from deleting the vector twice.
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_RsaKeyVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Each element is cast to RsaKey by foreach, so an element of another type raises
		/// InvalidCastException partway through, after the earlier elements were already added.
		/// </summary>
		public RsaKeyVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (RsaKey elem in c) {
				this.Add(elem);
			}
		}

		public RsaKeyVector(IEnumerable<RsaKey> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (RsaKey elem in c) {
				this.Add(elem);
			}
		}

		public RsaKeyVector() : this(maci_dotnet_nativePINVOKE.new_RsaKeyVector(), true) {
		}

		public RsaKey this[int index] {
			// getitem builds the RsaKey with cMemoryOwn false, so disposing the returned wrapper
			// leaves the element in the vector.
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

		public void CopyTo(RsaKey[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(RsaKey[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: with Count 3 and an array of length 5, arrayIndex 2 fits because 2 + 3 = 5,
			// while arrayIndex 3 gives 6 > 5 and throws before anything is copied.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public RsaKey[] ToArray() {
			RsaKey[] array = new RsaKey[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<RsaKey> IEnumerable<RsaKey>.GetEnumerator() {
			return new RsaKeyVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new RsaKeyVectorEnumerator(this);
		}

		public RsaKeyVectorEnumerator GetEnumerator() {
			return new RsaKeyVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class RsaKeyVectorEnumerator : IEnumerator, IEnumerator<RsaKey>, IDisposable {
			private RsaKeyVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Count as it was when the enumerator was created; MoveNext compares the current Count
			/// with it to detect changes.
			/// </summary>
			private int currentSize;

			public RsaKeyVectorEnumerator(RsaKeyVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public RsaKey Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (RsaKey)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Example: for 2 elements, currentIndex goes -1, 0, 1, and the next call fails
				// because 2 is not < 2. If an Add raised the size to 3, the call also fails,
				// because 3 != 2.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					currentObject = collectionRef[currentIndex];
				} else {
					currentObject = null;
				}
				return moveOkay;
			}

			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				// State is cleared before the check, so even when this throws, the enumerator is
				// back at its start.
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
			// Unlike Add, this call does not check SWIGPendingException afterwards.
			maci_dotnet_nativePINVOKE.RsaKeyVector_Clear(swigCPtr);
		}

		public void Add(RsaKey x) {
			maci_dotnet_nativePINVOKE.RsaKeyVector_Add(swigCPtr, RsaKey.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.RsaKeyVector_size(swigCPtr);
		}

		private RsaKey getitemcopy(int index) {
			RsaKey ret = new RsaKey(maci_dotnet_nativePINVOKE.RsaKeyVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private RsaKey getitem(int index) {
			RsaKey ret = new RsaKey(maci_dotnet_nativePINVOKE.RsaKeyVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, RsaKey val) {
			maci_dotnet_nativePINVOKE.RsaKeyVector_setitem(swigCPtr, index, RsaKey.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
