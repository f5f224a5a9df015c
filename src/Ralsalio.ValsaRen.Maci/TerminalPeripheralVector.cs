/*
 * Exposes a native vector of TerminalPeripheral values as an indexable .NET enumerable. Values
 * cross the boundary as int. Add, the indexer setter and Contains cast the enum to int, and reads
 * cast the returned int back without checking that it names a defined member. Each call goes
 * through swigCPtr, and all but Clear and size rethrow an exception left pending natively. The
 * nested enumerator steps by index and stops when the native count changes. Disposal frees the
 * vector only when swigCMemOwn is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of TerminalPeripheral; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("0B7B4239-9918-5811-9C42-F06542C6FD22")]
	public class TerminalPeripheralVector : IDisposable, IEnumerable, IEnumerable<TerminalPeripheral> {
		/// <summary>
		/// Handle used by every member. Dispose resets it to zero, after which calls pass a zero
		/// pointer to the native side.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when this wrapper is responsible for deleting the native vector. It is set to false
		/// just before the delete, so the delete happens once.
		/// </summary>
		protected bool swigCMemOwn;

		internal TerminalPeripheralVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(TerminalPeripheralVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~TerminalPeripheralVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Locked so an explicit Dispose and the finalizer cannot race. A borrowed vector
		/// (swigCMemOwn false) only has its handle dropped.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_TerminalPeripheralVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Each item is unboxed to TerminalPeripheral by the foreach. A null item, or one that
		/// cannot be unboxed, throws part way, and earlier items remain appended.
		/// </summary>
		public TerminalPeripheralVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (TerminalPeripheral elem in c) {
				this.Add(elem);
			}
		}

		public TerminalPeripheralVector(IEnumerable<TerminalPeripheral> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (TerminalPeripheral elem in c) {
				this.Add(elem);
			}
		}

		public TerminalPeripheralVector() : this(maci_dotnet_nativePINVOKE.new_TerminalPeripheralVector(), true) {
		}

		public TerminalPeripheral this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		/// <summary>
		/// Fetched natively on each access and cast from uint to int.
		/// </summary>
		public int Count {
			get {
				return (int)size();
			}
		}

		public void CopyTo(TerminalPeripheral[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// Example: with 4 elements, arrayIndex 1 fits an array of length 5 (1 + 4 = 5), but
		/// arrayIndex 2 throws before anything is written. Copies go through getitemcopy one index
		/// at a time.
		/// </summary>
		public void CopyTo(TerminalPeripheral[] array, int arrayIndex) {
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
		/// Sized from Count, so an empty vector yields an empty array.
		/// </summary>
		public TerminalPeripheral[] ToArray() {
			TerminalPeripheral[] array = new TerminalPeripheral[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<TerminalPeripheral> IEnumerable<TerminalPeripheral>.GetEnumerator() {
			return new TerminalPeripheralVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new TerminalPeripheralVectorEnumerator(this);
		}

		/// <summary>
		/// The concretely typed enumerator is what foreach uses. Each call starts at index -1 with
		/// the current Count stored.
		/// </summary>
		public TerminalPeripheralVectorEnumerator GetEnumerator() {
			return new TerminalPeripheralVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class TerminalPeripheralVectorEnumerator : IEnumerator, IEnumerator<TerminalPeripheral>, IDisposable {
			private TerminalPeripheralVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Count at creation; any later size change ends enumeration.
			/// </summary>
			private int currentSize;

			public TerminalPeripheralVectorEnumerator(TerminalPeripheralVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			/// <summary>
			/// Elements are value types boxed into currentObject, so it is null only before the
			/// first step or after a failed MoveNext. In those states Current throws.
			/// </summary>
			public TerminalPeripheral Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (TerminalPeripheral)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Example: for 3 elements, the calls return true for indices 0, 1 and 2, then false.
			/// If an Add happens between steps, the next call returns false because the size no
			/// longer matches.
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
			/// Rewinds first, then throws if the size changed, leaving currentSize as it was.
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
			maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Clear(swigCPtr);
		}

		/// <summary>
		/// The enum is cast to int for the native append, and any pending native exception is
		/// rethrown.
		/// </summary>
		public void Add(TerminalPeripheral x) {
			maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Add(swigCPtr, (int)x);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.TerminalPeripheralVector_size(swigCPtr);
		}

		/// <summary>
		/// Reads the int stored at the index and casts it back to TerminalPeripheral. CopyTo uses
		/// this read, while the indexer uses getitem.
		/// </summary>
		private TerminalPeripheral getitemcopy(int index) {
			TerminalPeripheral ret = (TerminalPeripheral)maci_dotnet_nativePINVOKE.TerminalPeripheralVector_getitemcopy(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private TerminalPeripheral getitem(int index) {
			TerminalPeripheral ret = (TerminalPeripheral)maci_dotnet_nativePINVOKE.TerminalPeripheralVector_getitem(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, TerminalPeripheral val) {
			maci_dotnet_nativePINVOKE.TerminalPeripheralVector_setitem(swigCPtr, index, (int)val);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Compares by the enum's int value on the native side and rethrows a pending native
		/// exception.
		/// </summary>
		public bool Contains(TerminalPeripheral value) {
			bool ret = maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Contains(swigCPtr, (int)value);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}
}
