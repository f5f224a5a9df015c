/*
 * Presents a native list of WifiSettings as an indexable, countable, enumerable collection that
 * can be filled from any sequence and copied out to arrays. Every member forwards to the native
 * vector through the held handle, so Count, the indexer and enumeration read the native side on
 * each call. Two kinds of element wrapper come back: the indexer and the enumerator hand out
 * non-owning views of stored elements, while CopyTo and ToArray fill arrays with owning wrappers
 * from getitemcopy. The nested enumerator walks by index and stops once the vector's count differs
 * from the count it saw at the start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of WifiSettings; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("04AE734A-E62B-5A80-8163-8E2FBD6AB9AD")]
	public class WifiSettingsVector : IDisposable, IEnumerable, IEnumerable<WifiSettings> {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal WifiSettingsVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(WifiSettingsVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~WifiSettingsVector() {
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
						maci_dotnet_nativePINVOKE.delete_WifiSettingsVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Each element is cast to WifiSettings by the foreach, so a sequence holding anything else
		/// throws InvalidCastException partway through, after the earlier elements have already
		/// been added.
		/// </summary>
		public WifiSettingsVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (WifiSettings elem in c) {
				this.Add(elem);
			}
		}

		public WifiSettingsVector(IEnumerable<WifiSettings> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (WifiSettings elem in c) {
				this.Add(elem);
			}
		}

		public WifiSettingsVector() : this(maci_dotnet_nativePINVOKE.new_WifiSettingsVector(), true) {
		}

		public WifiSettings this[int index] {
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

		public void CopyTo(WifiSettings[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(WifiSettings[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: 3 elements fit into an array of length 4 at arrayIndex 1 (1 + 3 = 4) but
			// not at arrayIndex 2 (2 + 3 = 5 > 4).
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public WifiSettings[] ToArray() {
			WifiSettings[] array = new WifiSettings[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<WifiSettings> IEnumerable<WifiSettings>.GetEnumerator() {
			return new WifiSettingsVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new WifiSettingsVectorEnumerator(this);
		}

		public WifiSettingsVectorEnumerator GetEnumerator() {
			return new WifiSettingsVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class WifiSettingsVectorEnumerator : IEnumerator, IEnumerator<WifiSettings>, IDisposable {
			private WifiSettingsVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// The count is taken at construction, and MoveNext refuses to advance once the live
			/// count differs. That is how Add or Clear is noticed; a setitem keeps the count and so
			/// is not noticed.
			/// </summary>
			private int currentSize;

			public WifiSettingsVectorEnumerator(WifiSettingsVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public WifiSettings Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (WifiSettings)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Example: with 2 elements, MoveNext returns true, true, then false (2 < 2 fails).
				// An Add between calls makes the count 3, which differs from 2, so the next call
				// returns false.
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
				// The enumerator is rewound before the check, so it is left at the start even when
				// this throws.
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
			maci_dotnet_nativePINVOKE.WifiSettingsVector_Clear(swigCPtr);
		}

		public void Add(WifiSettings x) {
			maci_dotnet_nativePINVOKE.WifiSettingsVector_Add(swigCPtr, WifiSettings.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.WifiSettingsVector_size(swigCPtr);
		}

		private WifiSettings getitemcopy(int index) {
			WifiSettings ret = new WifiSettings(maci_dotnet_nativePINVOKE.WifiSettingsVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private WifiSettings getitem(int index) {
			// Ownership false means disposing the returned wrapper leaves the element in the
			// native vector untouched.
			WifiSettings ret = new WifiSettings(maci_dotnet_nativePINVOKE.WifiSettingsVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, WifiSettings val) {
			maci_dotnet_nativePINVOKE.WifiSettingsVector_setitem(swigCPtr, index, WifiSettings.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
