/*
 * Presents a native vector of UsbScriptKey as a .NET collection with an indexer, Count, CopyTo,
 * ToArray, Add, Clear and enumeration. Reads differ in ownership. The indexer returns wrappers
 * that do not own their element, while CopyTo and ToArray take owning copies through getitemcopy.
 * The nested enumerator reads by index through the indexer and stops once Count differs from the
 * size it recorded when created. Disposal frees the native vector only when this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of UsbScriptKey; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("648C4E97-D3FA-58FC-ACAC-EC1EFE402693")]
	public class UsbScriptKeyVector : IDisposable, IEnumerable, IEnumerable<UsbScriptKey> {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal UsbScriptKeyVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(UsbScriptKeyVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~UsbScriptKeyVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_UsbScriptKeyVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Both collection constructors start from an empty owned vector and Add each element in
		/// order. A null source throws before anything is added. In this non-generic form, an
		/// element that is not a UsbScriptKey fails the cast in foreach with InvalidCastException.
		/// </summary>
		public UsbScriptKeyVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (UsbScriptKey elem in c) {
				this.Add(elem);
			}
		}

		public UsbScriptKeyVector(IEnumerable<UsbScriptKey> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (UsbScriptKey elem in c) {
				this.Add(elem);
			}
		}

		public UsbScriptKeyVector() : this(maci_dotnet_nativePINVOKE.new_UsbScriptKeyVector(), true) {
		}

		/// <summary>
		/// The getter wraps the element with ownership false, so disposing that wrapper never frees
		/// the element. The setter hands the new key's pointer to setitem.
		/// </summary>
		public UsbScriptKey this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		/// <summary>
		/// The native size is a uint and is cast to int here.
		/// </summary>
		public int Count {
			get {
				return (int)size();
			}
		}

		public void CopyTo(UsbScriptKey[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// Checks run before any copying. For a vector of 3 and an array of length 4, arrayIndex 1
		/// passes (1 + 3 = 4), but arrayIndex 2 throws ArgumentException. Each copied element owns
		/// its native copy.
		/// </summary>
		public void CopyTo(UsbScriptKey[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public UsbScriptKey[] ToArray() {
			UsbScriptKey[] array = new UsbScriptKey[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<UsbScriptKey> IEnumerable<UsbScriptKey>.GetEnumerator() {
			return new UsbScriptKeyVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new UsbScriptKeyVectorEnumerator(this);
		}

		public UsbScriptKeyVectorEnumerator GetEnumerator() {
			return new UsbScriptKeyVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class UsbScriptKeyVectorEnumerator : IEnumerator, IEnumerator<UsbScriptKey>, IDisposable {
			private UsbScriptKeyVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Count at the time the enumerator was created. MoveNext and Reset compare the current
			/// Count against it to detect a change in size.
			/// </summary>
			private int currentSize;

			public UsbScriptKeyVectorEnumerator(UsbScriptKeyVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			/// <summary>
			/// Throws before the first MoveNext. It also throws after any MoveNext that returned
			/// false, because that call clears currentObject.
			/// </summary>
			public UsbScriptKey Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (UsbScriptKey)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Advances only while the next index is in range and the size still equals the
			/// recorded one. For example, with a recorded size of 2, the third call finds 2 &lt; 2
			/// false and returns false. If an Add raised the size to 3 first, the size test fails
			/// instead. Elements come through the indexer, so they are non-owning wrappers.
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
			/// Returns to the start position before comparing sizes, so the position is reset even
			/// when this throws.
			/// </summary>
			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new InvalidOperationException("Collection modified.");
				}
			}

			/// <summary>
			/// Resets only the position; the native vector is left as it is.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}

		public void Clear() {
			maci_dotnet_nativePINVOKE.UsbScriptKeyVector_Clear(swigCPtr);
		}

		public void Add(UsbScriptKey x) {
			maci_dotnet_nativePINVOKE.UsbScriptKeyVector_Add(swigCPtr, UsbScriptKey.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.UsbScriptKeyVector_size(swigCPtr);
		}

		/// <summary>
		/// The returned wrapper owns its native copy, so disposing it frees that copy without
		/// touching the vector.
		/// </summary>
		private UsbScriptKey getitemcopy(int index) {
			UsbScriptKey ret = new UsbScriptKey(maci_dotnet_nativePINVOKE.UsbScriptKeyVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private UsbScriptKey getitem(int index) {
			UsbScriptKey ret = new UsbScriptKey(maci_dotnet_nativePINVOKE.UsbScriptKeyVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, UsbScriptKey val) {
			maci_dotnet_nativePINVOKE.UsbScriptKeyVector_setitem(swigCPtr, index, UsbScriptKey.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
