/*
 * Wraps a native vector of BioDataFormat values, each of which crosses the native boundary as an
 * int. Count, the indexer, Add and Clear forward to native calls. The nested enumerator walks the
 * vector by index and stops once the native size differs from the size it saw when created.
 * Elements are plain enum values, so no element wrapper owns native memory. Only the vector's own
 * storage is deleted, on Dispose or finalization, and only when this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of BioDataFormat; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("27987921-1293-58E3-9886-1C80B98B3625")]
	public class BioDataFormatVector : IDisposable, IEnumerable, IEnumerable<BioDataFormat> {
		/// <summary>
		/// HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot
		/// delete the vector while the call runs.
		/// </summary>
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal BioDataFormatVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(BioDataFormatVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~BioDataFormatVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// The lock serializes disposal. Clearing the ownership flag before the delete and
			// zeroing the handle afterwards turn a second call into a no-op.
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_BioDataFormatVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		public BioDataFormatVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			// The foreach unboxes each element to BioDataFormat; an element of another type throws
			// InvalidCastException after the earlier ones were added.
			foreach (BioDataFormat elem in c) {
				this.Add(elem);
			}
		}

		public BioDataFormatVector(IEnumerable<BioDataFormat> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (BioDataFormat elem in c) {
				this.Add(elem);
			}
		}

		public BioDataFormatVector() : this(maci_dotnet_nativePINVOKE.new_BioDataFormatVector(), true) {
		}

		public BioDataFormat this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		public int Count {
			get {
				// The native size is unsigned and is cast to int.
				return (int)size();
			}
		}

		public void CopyTo(BioDataFormat[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(BioDataFormat[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: with Count 2, array length 1 and arrayIndex 0, 0 + 2 = 2 exceeds 1, so
			// ArgumentException is thrown before any element is written.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public BioDataFormat[] ToArray() {
			BioDataFormat[] array = new BioDataFormat[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<BioDataFormat> IEnumerable<BioDataFormat>.GetEnumerator() {
			return new BioDataFormatVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new BioDataFormatVectorEnumerator(this);
		}

		public BioDataFormatVectorEnumerator GetEnumerator() {
			return new BioDataFormatVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class BioDataFormatVectorEnumerator : IEnumerator, IEnumerator<BioDataFormat>, IDisposable {
			private BioDataFormatVector collectionRef;
			private int currentIndex;
			private object currentObject;
			private int currentSize;

			public BioDataFormatVectorEnumerator(BioDataFormatVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				// The count at creation is kept so that MoveNext and Reset can detect a change in
				// size.
				currentSize = collectionRef.Count;
			}

			public BioDataFormat Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (BioDataFormat)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Example: with 3 elements, MoveNext yields indexes 0, 1 and 2 and then returns
				// false. If an Add made the size 4 meanwhile, it returns false at once.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					currentObject = collectionRef[currentIndex];
				} else {
					// Leaving currentObject null makes Current throw after any failed move.
					currentObject = null;
				}
				return moveOkay;
			}

			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				// Reset still rewinds to the start before it reports a size change by throwing.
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
			maci_dotnet_nativePINVOKE.BioDataFormatVector_Clear(swigCPtr);
		}

		public void Add(BioDataFormat x) {
			// The enum is sent as its int value.
			maci_dotnet_nativePINVOKE.BioDataFormatVector_Add(swigCPtr, (int)x);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.BioDataFormatVector_size(swigCPtr);
		}

		private BioDataFormat getitemcopy(int index) {
			// Casting the int to BioDataFormat does not check that it names a defined member; any
			// int comes back as an enum value.
			BioDataFormat ret = (BioDataFormat)maci_dotnet_nativePINVOKE.BioDataFormatVector_getitemcopy(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private BioDataFormat getitem(int index) {
			BioDataFormat ret = (BioDataFormat)maci_dotnet_nativePINVOKE.BioDataFormatVector_getitem(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, BioDataFormat val) {
			maci_dotnet_nativePINVOKE.BioDataFormatVector_setitem(swigCPtr, index, (int)val);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
